/*
 * Checks a server for a newer version and installs it. CheckForUpdate builds a query with the
 * installation id and the running version and downloads the answer on a BackgroundWorker thread.
 * It parses the first two non-empty lines into a version and an installer address, and the
 * completion handler then updates the labels on the UI thread. A successful check stores
 * installerUrl and enables the install button only when the server's version is higher. The
 * install handler uses that stored address to download the installer to the temp folder, adds a
 * path rule for it and starts it.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using log4net;

namespace AntiRansomGUI
{
    /// <summary>
    /// Asks the update server (setting UpdateUrl) for the newest version, shows it beside the
    /// running one and installs it. The server answers two lines: the newest version and the
    /// installer's address.
    /// </summary>
    public partial class UpdateControl : UserControl
    {
        static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        readonly Version currentVersion = typeof(UpdateControl).Assembly.GetName().Version;
        /// <summary>
        /// Null until a check succeeds; the designer starts the install button disabled, so a click
        /// needs a completed check first.
        /// </summary>
        string installerUrl;

        public UpdateControl()
        {
            InitializeComponent();
            currentVersionLabel.Text = string.Format("Installierte Version: {0}", currentVersion);
        }

        /// <summary>
        /// Checks in the background. The check at start (silent) tells the user only of an update,
        /// by a balloon, and only logs a failure; otherwise every outcome is reported.
        /// </summary>
        public void CheckForUpdate(bool silent)
        {
            // The button stays disabled while a check runs. Both the error path and the success
            // path of the completion handler turn it back on.
            checkButton.Enabled = false;
            BackgroundWorker checkWorker = new BackgroundWorker();

            checkWorker.DoWork += (s, e) =>
            {
                string url = string.Format("{0}?id={1}&version={2}", ConfigurationManager.AppSettings["UpdateUrl"],
                    Uri.EscapeDataString(AntiRansomApp.Instance.GetInstallationId()), currentVersion);
                using (WebClient web = new WebClient())
                {
                    string[] answer = web.DownloadString(url).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    e.Result = Tuple.Create(new Version(answer[0].Trim()), answer[1].Trim());
                }
            };

            checkWorker.RunWorkerCompleted += (s, e) =>
            {
                checkButton.Enabled = true;
                // Any exception from DoWork, whether from the network or from parsing, arrives
                // here.
                if (e.Error != null)
                {
                    log.Warn("Error while checking for updates.", e.Error);
                    statusLabel.Text = "Die Prüfung auf Aktualisierungen ist fehlgeschlagen.";
                    if (!silent)
                        GuiUtils.ShowError(this, statusLabel.Text + "\r\n" + e.Error.Message);
                    return;
                }

                var answer = (Tuple<Version, string>)e.Result;
                bool updateAvailable = answer.Item1 > currentVersion;
                installerUrl = answer.Item2;
                latestVersionLabel.Text = string.Format("Verfügbare Version: {0}", answer.Item1);
                installButton.Enabled = updateAvailable;
                statusLabel.Text = updateAvailable
                    ? string.Format("SOLTERIX ANTI RANSOM {0} ist verfügbar.", answer.Item1)
                    : "SOLTERIX ANTI RANSOM ist auf dem neuesten Stand.";

                // A silent check with no update shows nothing. A check the user starts always
                // shows the result.
                if (updateAvailable && silent)
                    Program.MainForm.ShowNotification("Update verfügbar", statusLabel.Text, 5000, ToolTipIcon.Info);
                else if (!silent)
                    GuiUtils.ShowInfo(this, statusLabel.Text);
            };

            checkWorker.RunWorkerAsync();
        }

        private void checkButton_Click(object sender, EventArgs e)
        {
            CheckForUpdate(false);
        }

        private void installButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The file name comes from the URL's path without its query, e.g.
                // "/setup/Installer.exe?x=1" saves as Installer.exe in the temp folder. The
                // download runs on the UI thread.
                string file = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(installerUrl).LocalPath));
                using (WebClient web = new WebClient())
                    web.DownloadFile(installerUrl, file);

                // A temporary rule lets the installer run while protection is active.
                AntiRansomApp.Instance.CreatePathRuleForApplication(file);
                // The installer is started without waiting for it to finish.
                Process.Start(file);
            }
            catch (Exception ex)
            {
                log.Error("Error while installing the update.", ex);
                GuiUtils.ShowError(this, "Das Update konnte nicht installiert werden.\r\n" + ex.Message);
            }
        }
    }
}
