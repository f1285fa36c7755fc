/*
 * Runs the main window of a tray application that talks to a background service through the
 * AntiRansomApp singleton, showing a waiting panel while disconnected and a tile panel once
 * connected. Tiles swap which of six child views is visible inside viewPanel. Service events may
 * come from other threads, so each handler body is passed to Invoke before it touches controls.
 * Activation, deactivation and rule application run on BackgroundWorker threads. The applyPolicy
 * flag keeps the status events raised in the middle of an apply away from the UI. A user close
 * only hides the window, and the exit menu item shuts the singleton down and then ends the
 * application.
 */
using MetroFramework.Forms;
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using AntiRansom;
using AntiRansomGUI.Properties;
using log4net;
using System.Reflection;
using System.Resources;
using System.ComponentModel;

namespace AntiRansomGUI
{
    public partial class MainForm : MetroForm
    {
        /// <summary>
        /// True from construction until the first Connected event is handled; it gates the one-time
        /// activation prompt and the disconnect balloon.
        /// </summary>
        bool isFirstConnection;

        /// <summary>
        /// Logger named after the MainForm type, resolved once for the class.
        /// </summary>
        static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The six views are created once in InitializeViews and all docked into viewPanel, where
        /// ShowView leaves exactly one of them visible.
        /// </summary>
        AdvertiseControl advertiseControl;
        BlockedApplicationsControl blockedApplications;
        HashRulesControl hashRulesControl;
        PathRulesControl pathRulesControl;
        UpdateControl updateControl;
        HelpControl helpControl;

        /// <summary>
        /// True only while the apply worker runs its deactivate-then-activate sequence. While it is
        /// set, the status handlers return right after RefreshPolicy, and ActivateProtection and
        /// DeactivateProtection show no progress text.
        /// </summary>
        bool applyPolicy = false;
        /// <summary>
        /// Set when the service reports a blocked program, so that the next RestoreForm keeps the
        /// blocked-applications view instead of switching back to the advertise view. Each restore
        /// clears it.
        /// </summary>
        bool newBlockedApplication = false;

        /// <summary>
        /// Starts in the waiting state: the waiting panel is visible, the protection tile is
        /// disabled, and the apply tile stays hidden until a status or rule event finds unapplied
        /// changes.
        /// </summary>
        public MainForm()
        {
            log.DebugFormat("Create MainForm ...");

            InitializeComponent();
            // Hands the designer's style manager to the MetroForm so the form draws in the style
            // set there.
            StyleManager = metroStyleManager;
            ShowWaitingForConnectionPanel();
            isFirstConnection = true;
            activateProtectionTile.Enabled = false;
            applyRulesTile.Enabled = false;
            applyRulesTile.Visible = false;
            versionLabel.Text = string.Format("Version: {0}", Application.ProductVersion);
        }

        /// <summary>
        /// Order matters here: the singleton is initialized and the views exist before handlers
        /// that use them are attached. The disconnected texts and waiting panel are then drawn, and
        /// the advertise view is shown first.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            log.DebugFormat("MainForm_Load ...");

            AntiRansomApp.Instance.Initialize();
            InitializeViews();
            InitializeEventHandler();
            HandleOnDisconnected();
            ShowView(advertiseControl);
        }

        /// <summary>
        /// Connect is called only here, after Load has attached the Connected and Disconnected
        /// handlers, so the first connection event already finds its handler.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
            log.DebugFormat("MainForm_Shown ...");

            AntiRansomApp.Instance.Connect();
            updateControl.CheckForUpdate(true);
        }

        /// <summary>
        /// Both panels are moved to the same point (10, 100) and only one is visible at a time; the
        /// designer puts the waiting panel at (422, 13), so without this move it would appear off
        /// to the right.
        /// </summary>
        void ShowWaitingForConnectionPanel()
        {
            tilePanel.Visible = false;
            waitingForConnectionPanel.Location = new Point(10, 100);
            waitingForConnectionPanel.Visible = true;
        }

        void ShowTilesPanel()
        {
            waitingForConnectionPanel.Visible = false;
            tilePanel.Location = new Point(10, 100);
            tilePanel.Visible = true;
        }

        /// <summary>
        /// Cancelling the wait goes through the exit menu item, so the user gets the same
        /// confirmation and shutdown path as from the tray menu.
        /// </summary>
        private void cancelConnectionButton_Click(object sender, EventArgs e)
        {
            exitToolStripMenuItem.PerformClick();
        }


        /// <summary>
        /// All views fill the same panel and overlap, so visibility alone decides which one is
        /// seen. The panel stays hidden while it is filled and is shown at the end, after the
        /// banner and help page are loaded.
        /// </summary>
        void InitializeViews()
        {
            viewPanel.Hide();

            advertiseControl = new AdvertiseControl()
            {
                Dock = DockStyle.Fill,
            };
            viewPanel.Controls.Add(advertiseControl);

            blockedApplications = new BlockedApplicationsControl()
            {
                Dock = DockStyle.Fill,
            };
            viewPanel.Controls.Add(blockedApplications);

            hashRulesControl = new HashRulesControl()
            {
                Dock = DockStyle.Fill,
            };

            viewPanel.Controls.Add(hashRulesControl);

            pathRulesControl = new PathRulesControl()
            {
                Dock = DockStyle.Fill,
            };

            viewPanel.Controls.Add(pathRulesControl);

            updateControl = new UpdateControl() 
            { 
                Dock = DockStyle.Fill,
            };
            viewPanel.Controls.Add(updateControl);

            helpControl = new HelpControl()
            {
                Dock = DockStyle.Fill,
            };
            viewPanel.Controls.Add(helpControl);

            advertiseControl.LoadBannerImage();
            helpControl.LoadHelpPage();
            viewPanel.Show();
        }

        /// <summary>
        /// Every child of viewPanel is set visible only if it is the given view. Passing a control
        /// that is not in the panel hides all views.
        /// </summary>
        void ShowView(UserControl view)
        {
            foreach (Control control in viewPanel.Controls)
            {
                control.Visible = control == view;
            }
        }

        /// <summary>
        /// Invoke runs each handler body on the UI thread, which owns the controls, and it blocks
        /// the raising thread until the body has finished.
        /// </summary>
        void InitializeEventHandler()
        {
            AntiRansomApp.Instance.Connected += (s, ea) =>
            {
                Invoke(new Action(() =>
                {
                    HandleOnConnected();
                }));
            };

            AntiRansomApp.Instance.Disconnected += (s, ea) =>
            {
                Invoke(new Action(() =>
                {
                    HandleOnDisconnected();
                }));
            };

            // A status change can alter IsProtectionActive, which is one of the three conditions
            // for the apply tile, so the tile is re-evaluated after the status is drawn.
            AntiRansomApp.Instance.ProtectionStatusChanged += (s, ea) =>
            {
                Invoke(new Action(() =>
                {
                    HandleProtectionStatusChanged(ea.ExplorerRestartRequired);
                    UpdateApplyRulesTile();
                }));
            };

            // A blocked program switches to the blocked-applications view and sets the flag, so a
            // later restore from the tray or the balloon keeps this view.
            AntiRansomApp.Instance.ApplicationDisallowed += (s, ea) =>
            {
                Invoke(new Action(() =>
                {
                    newBlockedApplication = true;
                    ShowView(blockedApplications);
                    ShowNotification("Anwendung wurde blockiert", ea.ProgramFileName, 2000, ToolTipIcon.Warning);
                }));
            };

            AntiRansomApp.Instance.PathRuleAdded += (s, ea) =>
            {
                Invoke(new Action(() =>
                {
                    UpdateApplyRulesTile();
                }));
            };

            AntiRansomApp.Instance.PathRuleRemoved += (s, ea) =>
            {
                Invoke(new Action(() =>
                {
                    UpdateApplyRulesTile();
                }));
            };

            AntiRansomApp.Instance.HashRuleAdded += (s, ea) =>
            {
                Invoke(new Action(() =>
                {
                    UpdateApplyRulesTile();
                }));
            };

            AntiRansomApp.Instance.HashRuleRemoved += (s, ea) =>
            {
                Invoke(new Action(() =>
                {
                    UpdateApplyRulesTile();
                }));
            };

            // The tile count mirrors blockedApplications.Count after each add or remove.
            // Invalidate repaints the tile so the new number shows.
            blockedApplications.ApplicationAdded += (s, ea) =>
            {
                Invoke(new Action(() =>
                {
                    blockedAppsTile.TileCount = blockedApplications.Count;
                    blockedAppsTile.Invalidate();
                }));
            };

            blockedApplications.ApplicationRemoved += (s, ea) =>
            {
                Invoke(new Action(() =>
                {
                    blockedAppsTile.TileCount = blockedApplications.Count;
                    blockedAppsTile.Invalidate();
                }));
            };
        }

        /// <summary>
        /// UpdateStatus runs before any state is drawn, so IsProtectionActive reflects the service.
        /// Both rule lists are cleared before they are reloaded, so a reconnect does not add the
        /// same rules twice.
        /// </summary>
        void HandleOnConnected()
        {
            Text = "Status: Verbunden";
            appNotifyIcon.Text = "SOLTERIX ANTI RANSOM (Verbunden)";
            statusToolStripMenuItem.Text = Text;

            AntiRansomApp.Instance.UpdateStatus();

            hashRulesControl.Clear();

            foreach (var rule in AntiRansomApp.Instance.GetHashRules())
                hashRulesControl.AddRule(rule);

            pathRulesControl.Clear();

            foreach (var rule in AntiRansomApp.Instance.GetPathRules())
                pathRulesControl.AddRule(rule);

            // False means no Explorer restart prompt on connect. If protection is off, this takes
            // the deactivated path, which shows the deactivated balloon before the
            // first-connection prompt below.
            HandleProtectionStatusChanged(false);
            UpdateActivateProtectionTile();
            ShowTilesPanel();

            // The flag is cleared only here, at the first connection, which offers activation if
            // protection is off. Until then, HandleOnDisconnected shows no disconnect balloon.
            if (isFirstConnection)
            {
                isFirstConnection = false;

                if (!AntiRansomApp.Instance.IsProtectionActive && GuiUtils.ShowConfirmation(this, "SOLTERIX ANTI RANSOM is nicht aktiv.\r\nMöchten Sie SOLTERIX ANTI RANSOM jetzt aktivieren?", "SOLTERIX ANTI RANSOM aktivieren"))
                    ActivateProtection();
            }

            Invalidate();
        }

        /// <summary>
        /// Resets the texts and the protection tile, which is silver and disabled while IsConnected
        /// is false, then brings back the waiting panel. The tiles stay hidden until the next
        /// Connected event.
        /// </summary>
        void HandleOnDisconnected()
        {
            Text = "Status: Keine Verbindung zum Dienst";
            appNotifyIcon.Text = "SOLTERIX ANTI RANSOM (Keine Verbindung zum Dienst)";
            statusToolStripMenuItem.Text = Text;
            UpdateActivateProtectionTile();

            // No balloon is shown for the disconnected state set during Load, or before the first
            // connection.
            if(!isFirstConnection)
                ShowNotification("SOLTERIX ANTI RANSOM", "Keine Verbindung zum Dienst!", 5000, ToolTipIcon.Error);

            ShowWaitingForConnectionPanel();
            Invalidate();
        }

        /// <summary>
        /// The branch follows the current IsProtectionActive, not the event arguments; the restart
        /// flag is only used on the activated path.
        /// </summary>
        void HandleProtectionStatusChanged(bool explorerRestartRequired)
        {
            if (AntiRansomApp.Instance.IsProtectionActive)
                HandleProtectionActivated(explorerRestartRequired);
            else
                HandleProtectionDeactivated();
        }

        /// <summary>
        /// RefreshPolicy runs even during an apply, ahead of the early return, so the policy is
        /// refreshed on every status change.
        /// </summary>
        void HandleProtectionActivated(bool explorerRestartRequired)
        {
            RefreshPolicy();

            // During an apply, the UI update and the Explorer restart prompt are skipped. The
            // final state is drawn by the next status event that arrives after applyPolicy is
            // cleared, or by ApplyRules when the apply fails.
            if (applyPolicy)
                return;

            Icon = Resources.application;
            appNotifyIcon.Icon = Resources.anti_ransom_active_32;
            statusPictureBox.Image = Resources.anti_ransom_active_72;
            Text = "Status: Aktiv";
            appNotifyIcon.Text = "SOLTERIX ANTI RANSOM (aktiv)";
            statusToolStripMenuItem.Text = Text;
            UpdateActivateProtectionTile();
            Invalidate();

            // The user is asked only when the event reports that a restart is needed. A failed
            // restart is caught and turned into advice to reboot, so status handling does not end
            // in an exception.
            if (explorerRestartRequired)
            {
                if (GuiUtils.ShowConfirmation(this, "Um den SOLTERIX ANTI RANSOM Schutz zu aktivieren muss der Windows Explorer neu gestartet werden.\r\nMöchten Sie den Windows Explorer jetzt neustarten?", "Windows Explorer neustarten"))
                {
                    try
                    {
                        Utils.RestartAllExplorers();
                    }
                    catch (Exception)
                    {
                        GuiUtils.ShowError(this, "Der Windows Explorer konnte nicht korrekt neu gestartet werden. Bitte starten Sie den Rechner neu um den SOLTERIX ANTI RANSOM Schutz zu aktivieren.");
                    }
                }
            }
        }

        /// <summary>
        /// The error balloon appears on each status event that finds protection off outside an
        /// apply, including the first draw after a connection.
        /// </summary>
        void HandleProtectionDeactivated()
        {
            RefreshPolicy();

            if (applyPolicy)
                return;

            Icon = Resources.application;
            appNotifyIcon.Icon = Resources.anti_ransom_inactive_32;
            statusPictureBox.Image = Resources.anti_ransom_inactive_72;
            Text = "Status: Deaktiviert";
            appNotifyIcon.Text = "SOLTERIX ANTI RANSOM (deaktiviert)";
            statusToolStripMenuItem.Text = Text;
            UpdateActivateProtectionTile();
            ShowNotification("SOLTERIX ANTI RANSOM deaktiviert", "Der SOLTERIX ANTI RANSOM Schutz ist nicht aktiv!", 5000, ToolTipIcon.Error);
            Invalidate();
        }

        private void MainForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            GuiUtils.ShowOnlineHelp();
        }

        /// <summary>
        /// Checks InvokeRequired, so it can be called from a worker thread as well as from the UI
        /// thread. From a worker it marshals the same three assignments through Invoke.
        /// </summary>
        void ShowProgress(string msg)
        {
            if (progressSpinner.InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    progressSpinner.Visible = true;
                    progressLabel.Text = msg;
                    progressLabel.Visible = true;
                }));
            }
            else
            {
                progressSpinner.Visible = true;
                progressLabel.Text = msg;
                progressLabel.Visible = true;
            }
        }

        /// <summary>
        /// Same thread check as ShowProgress; it hides the spinner and the label but leaves the
        /// last message text in place.
        /// </summary>
        void HideProgress()
        {
            if (progressSpinner.InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    progressSpinner.Visible = false;
                    progressLabel.Visible = false;
                }));
            }
            else
            {
                progressSpinner.Visible = false;
                progressLabel.Visible = false;
            }
        }

        /// <summary>
        /// Picks text, tooltip, style and image from two flags, then applies them on the UI thread.
        /// Disconnected gives a silver, disabled "waiting" tile. Connected and active gives a green
        /// tile that offers to deactivate. Connected and inactive gives an orange tile that offers
        /// to activate.
        /// </summary>
        void UpdateActivateProtectionTile()
        {
            string text;
            MetroFramework.MetroColorStyle colorStyle;
            Image tileImage;

            if (!AntiRansomApp.Instance.IsConnected)
            {
                text = "Warte auf Verbindung ...";
                metroToolTip.SetToolTip(activateProtectionTile, "Warte auf Verbindung zum Dienst");
                colorStyle = MetroFramework.MetroColorStyle.Silver;
                tileImage = AntiRansomGUI.Properties.Resources.Connecting;
            }
            else
            {
                if (AntiRansomApp.Instance.IsProtectionActive)
                {
                    text = "Schutz deaktivieren";
                    metroToolTip.SetToolTip(activateProtectionTile, "SOLTERIX ANTI RANSOM deaktivieren");
                    colorStyle = MetroFramework.MetroColorStyle.Green;
                    tileImage = AntiRansomGUI.Properties.Resources.ProtectionActive;
                }
                else
                {
                    text = "Schutz aktivieren";
                    metroToolTip.SetToolTip(activateProtectionTile, "SOLTERIX ANTI RANSOM aktivieren");
                    colorStyle = MetroFramework.MetroColorStyle.Orange;
                    tileImage = AntiRansomGUI.Properties.Resources.ProtectionInactive;
                }
            }

            // Enabled follows IsConnected, so the tile can be clicked in both connected states.
            if (activateProtectionTile.InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    activateProtectionTile.Enabled = AntiRansomApp.Instance.IsConnected;
                    activateProtectionTile.Text = text;
                    activateProtectionTile.Style = colorStyle;
                    activateProtectionTile.TileImage = tileImage;
                }));
            }
            else
            {
                activateProtectionTile.Enabled = AntiRansomApp.Instance.IsConnected;
                activateProtectionTile.Text = text;
                activateProtectionTile.Style = colorStyle;
                activateProtectionTile.TileImage = tileImage;
            }
        }

        /// <summary>
        /// The tile appears only when all three flags are true. For example, connected and active
        /// but with IsDirty false keeps it hidden and disabled.
        /// </summary>
        void UpdateApplyRulesTile()
        {
            bool enabled = AntiRansomApp.Instance.IsConnected && AntiRansomApp.Instance.IsProtectionActive && AntiRansomApp.Instance.IsDirty;
            applyRulesTile.Visible = enabled;
            applyRulesTile.Enabled = enabled;
        }

        /// <summary>
        /// An error from the service's refresh is shown to the user and not rethrown, so the
        /// caller's status drawing continues.
        /// </summary>
        void RefreshPolicy()
        {
            try
            {
                AntiRansomApp.Instance.RefreshPolicy();
            }
            catch (System.Exception ex)
            {
                GuiUtils.ShowError(this, "Fehler beim übernehmen der Richtlinien.\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// The tile stays disabled until the worker completes, so a second click cannot start
        /// another activation. Failures are caught inside DoWork, so the completion handler only
        /// hides progress and re-enables the tile.
        /// </summary>
        void ActivateProtection()
        {
            activateProtectionTile.Enabled = false;

            if (!applyPolicy)
                ShowProgress("Anti-Ransom Schutz wird aktiviert ...");

            BackgroundWorker activateWorker = new BackgroundWorker();

            activateWorker.DoWork += (s, e) =>
            {
                try
                {
                    AntiRansomApp.Instance.ActivateProtection();
                }
                catch (Exception ex)
                {
                    GuiUtils.ShowError(this, "Es ist ein Fehler aufgetreten, ein Schutz war leider nicht möglich!\r\n" + ex.Message);
                }
            };

            activateWorker.RunWorkerCompleted += (s, e) =>
            {
                HideProgress();
                activateProtectionTile.Enabled = true;
            };

            activateWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Unlike activation, DoWork does not catch here. BackgroundWorker captures the exception
        /// in e.Error, and the completion handler reports it after re-enabling the tile.
        /// </summary>
        void DeactivateProtection()
        {
            activateProtectionTile.Enabled = false;

            if (!applyPolicy)
                ShowProgress("Anti-Ransom Schutz wird deaktiviert ...");

            BackgroundWorker deactivateWorker = new BackgroundWorker();

            deactivateWorker.DoWork += (s, e) =>
            {
                AntiRansomApp.Instance.DeactivateProtection();
            };

            deactivateWorker.RunWorkerCompleted += (s, e) =>
            {
                HideProgress();
                activateProtectionTile.Enabled = true;
                if (e.Error != null)
                    GuiUtils.ShowError(this, "Es ist ein Fehler aufgetreten, der Schutz konnte leider nicht deaktiviert werden!\r\n" + e.Error.Message);
            };

            deactivateWorker.RunWorkerAsync();
        }

        /// <summary>
        /// The tile is hidden first in either case. With protection off, the method stops there and
        /// does nothing more. Otherwise the new rules take effect by switching protection off and
        /// on again, with a one-second pause in between.
        /// </summary>
        void ApplyRules()
        {
            applyRulesTile.Enabled = false;
            applyRulesTile.Visible = false;

            if (!AntiRansomApp.Instance.IsProtectionActive)
                return;

            ShowProgress("Änderungen werden übernommen  ...");

            BackgroundWorker applyWorker = new BackgroundWorker();

            applyWorker.DoWork += (s, e) =>
            {
                // Set inside the worker, so the status events raised by the deactivate and
                // activate calls below are not drawn.
                applyPolicy = true;

                try
                {
                    AntiRansomApp.Instance.DeactivateProtection();
                    Thread.Sleep(1000);
                    AntiRansomApp.Instance.ActivateProtection();
                }
                catch (Exception ex)
                {
                    log.Error("Error while apply policies.", ex);
                    // Rethrown after logging, so BackgroundWorker hands the exception to
                    // RunWorkerCompleted as e.Error.
                    throw;
                }
                finally
                {
                    // Runs on success and on failure, so later status events are drawn normally
                    // again.
                    applyPolicy = false;
                }
            };

            applyWorker.RunWorkerCompleted += (s, e) =>
            {
                HideProgress();

                // After a failed apply, the state that the suppressed status events left is drawn
                // here, as the status handler would draw it.
                if (e.Error != null)
                {
                    HandleProtectionStatusChanged(false);
                    UpdateApplyRulesTile();
                    GuiUtils.ShowError(this, "Die Änderungen konnten nicht übernommen werden!\r\n" + e.Error.Message);
                }
            };

            applyWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Clicking the logo opens a web page through Utils.OpenUrl.
        /// </summary>
        private void appLogoPictureBox_Click(object sender, EventArgs e)
        {
            Utils.OpenUrl("https://www.product-home.example");
        }

        /// <summary>
        /// Show, then Normal, then Activate brings back a window that is hidden or minimized and
        /// puts it in front.
        /// </summary>
        void RestoreForm()
        {
            if (!newBlockedApplication)
                ShowView(advertiseControl);

            newBlockedApplication = false;
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }

        /// <summary>
        /// The singleton is shut down first. Application.Exit then closes the form with a reason
        /// other than UserClosing, so FormClosing takes the branch that disposes the tray icon.
        /// </summary>
        void ApplicationShutdown()
        {
            AntiRansomApp.Instance.Shutdown();
            Application.Exit();
        }

        /// <summary>
        /// Minimizing hides the window, leaving only the tray icon, from which RestoreForm can
        /// bring it back.
        /// </summary>
        private void MainForm_Resize(object sender, EventArgs e)
        {
            if (FormWindowState.Minimized == WindowState)
            {
                Hide();
            }
        }

        /// <summary>
        /// A user close is cancelled and the window is only hidden, so the application keeps
        /// running in the tray. Any other reason, such as Application.Exit, lets the close go ahead
        /// and removes the tray icon.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            log.DebugFormat("FormClosing reason: {0}", e.CloseReason);

            base.OnClosing(e);

            if (e.CloseReason == CloseReason.UserClosing)
            {
                // If unapplied changes exist (the apply tile is visible only then), the user may
                // apply them now. PerformClick starts ApplyRules, whose worker keeps running after
                // the window hides.
                if (applyRulesTile.Visible)
                    if (GuiUtils.ShowConfirmation(this, "Es wurden noch nicht alle Änderungen übernommen.\r\nMöchten Sie die Änderungen jetzt übernehmen?", "Änderungen übernehmen"))
                        applyRulesTile.PerformClick();

                e.Cancel = true;
                Hide();
            }
            else
            {
                appNotifyIcon.Visible = false;
                appNotifyIcon.Dispose();
            }
        }

        /// <summary>
        /// Only the left button restores the window; the right button opens the tray context menu
        /// assigned in the designer.
        /// </summary>
        private void appNotifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                RestoreForm();
        }

        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RestoreForm();
        }

        /// <summary>
        /// Raises HelpRequested, so the menu item ends in MainForm_HelpRequested and opens the
        /// online help like the form's own help request.
        /// </summary>
        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnHelpRequested(new HelpEventArgs(new Point(0, 0)));
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (GuiUtils.ShowConfirmation(this, "Möchten Sie SOLTERIX ANTI RANSOM wirklich beenden?", "Anwendung beenden"))
                ApplicationShutdown();
        }

        /// <summary>
        /// Public, so callers outside the form can show tray balloons. The timeout is in
        /// milliseconds and defaults to 5000 with a warning icon.
        /// </summary>
        public void ShowNotification(string title, string text, int timeout = 5000, ToolTipIcon icon = ToolTipIcon.Warning)
        {
            appNotifyIcon.BalloonTipTitle = title;
            appNotifyIcon.BalloonTipText = text;
            appNotifyIcon.BalloonTipIcon = icon;
            appNotifyIcon.ShowBalloonTip(timeout);
        }

        private void appNotifyIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            RestoreForm();
        }

        private void applyRulesTile_Click(object sender, EventArgs e)
        {
            ApplyRules();
        }

        /// <summary>
        /// The action is chosen from the current IsProtectionActive, and both directions need a
        /// confirmation before the worker starts.
        /// </summary>
        private void activateProtectionTile_Click(object sender, EventArgs e)
        {
            if (AntiRansomApp.Instance.IsProtectionActive)
            {
                if (GuiUtils.ShowConfirmation(this, "Möchten Sie SOLTERIX ANTI RANSOM deaktivieren?", "SOLTERIX ANTI RANSOM deaktivieren"))
                    DeactivateProtection();
            }
            else
            {
                if (GuiUtils.ShowConfirmation(this, "Möchten Sie SOLTERIX ANTI RANSOM aktivieren?", "SOLTERIX ANTI RANSOM aktivieren"))
                    ActivateProtection();
            }
        }

        /// <summary>
        /// Each tile below only chooses which view in viewPanel is visible; none of them calls the
        /// service.
        /// </summary>
        private void blockedAppsTile_Click(object sender, EventArgs e)
        {
            ShowView(blockedApplications);
        }

        private void updateTile_Click(object sender, EventArgs e)
        {
            ShowView(updateControl);
        }

        private void helpTile_Click(object sender, EventArgs e)
        {
            ShowView(helpControl);
        }

        private void hashRulesTile_Click(object sender, EventArgs e)
        {
            ShowView(hashRulesControl);
        }

        private void pathRulesTile_Click(object sender, EventArgs e)
        {
            ShowView(pathRulesControl);
        }
    }
}
