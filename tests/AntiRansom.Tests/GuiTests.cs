/*
 * Drives the GUI end to end against a service running in the same process. The setup starts the
 * service and opens the window on a separate STA thread with its own message loop. Every read or
 * change of a control is marshalled onto that thread through Ui, which blocks. Clicks that may
 * open a modal dialog go through BeginInvoke instead, so the test thread stays free to find that
 * dialog and answer it. The tests share one window, one database and one policy log, so each
 * relies on the state the earlier ones left.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using AntiRansom;
using AntiRansom.Database;
using AntiRansom.Service;
using AntiRansomGUI;

/// <summary>
/// Runs the service in-process on the port the GUI names and a MainForm created as Main creates
/// it (behind the licence check), on a UI thread of its own; the tests click and answer dialogs
/// as a user would. The tests run in order on the one window.
/// </summary>
public class GuiTests
{
    /// <summary>
    /// Static because NUnit builds the fixture instance per test run while the window and service
    /// must outlive every test; the service is replaced in Order(7).
    /// </summary>
    private static AppHost host;
    private static Thread ui;
    private static MainForm form;
    private static string databaseFile;
    private static string policyLogFile;

    [OneTimeSetUp]
    public void StartServiceAndMainForm()
    {
        // Both files live in the temporary folder that TestSetup creates; the database file is
        // moved and restored in Order(3), and the log is appended to in Order(6).
        databaseFile = Path.Combine(TestSetup.TempFolder, "gui.sqlite");
        policyLogFile = Path.Combine(TestSetup.TempFolder, "gui.log");
        host = AntiRansom.Service.Program.Start("http://127.0.0.1:4700/", databaseFile, policyLogFile);
        // Written straight to the database before the window exists, so the first test can find
        // this rule in the path rules list after the GUI connects.
        DatabaseManager.Instance.AddPathRule(new PathRule { RuleId = "{0}", RuleType = RuleType.Disallowed, ItemData = @"C:\Temp\*.exe" });

        // Set by the Shown handler on the UI thread; the test thread waits on it so no test
        // touches the form before it is displayed.
        var shown = new ManualResetEventSlim();
        ui = new Thread(() =>
        {
            // The form must be created on this thread, because Invoke and BeginInvoke then run on
            // the thread that owns its handle.
            form = new MainForm();
            AntiRansomGUI.Program.MainForm = form;
            form.Shown += (s, e) => shown.Set();
            Application.Run(form);
        });
        // Windows Forms needs a single-threaded apartment; IsBackground keeps a thread that did
        // not stop from holding the process open.
        ui.SetApartmentState(ApartmentState.STA);
        ui.IsBackground = true;
        ui.Start();
        // Waits up to twenty seconds; a failure here aborts the whole fixture.
        Assert.IsTrue(shown.Wait(20000));
    }

    [OneTimeTearDown]
    public void StopServiceAndMainForm()
    {
        // Order matters: the app is shut down first, then the message loop is ended on its own
        // thread and joined. The host is disposed only after that, and last the registry policy is
        // removed so no later fixture sees it.
        AntiRansomApp.Instance.Shutdown();
        form.Invoke(new Action(Application.Exit));
        ui.Join();
        host.Dispose();
        SoftwareRestrictionPolicies.Deactivate();
    }

    /// <summary>
    /// Runs the function on the UI thread and waits for its result; a dialog opened inside it would
    /// block the test, which is why Click and Answer use BeginInvoke.
    /// </summary>
    private static T Ui<T>(Func<T> func)
    {
        return (T)form.Invoke(func);
    }

    /// <summary>
    /// Searches the whole control tree below the parent, or the form if none is given; Single
    /// throws when the name is missing or occurs twice.
    /// </summary>
    private static T Find<T>(string name, Control parent = null) where T : Control
    {
        return Ui(() => (T)(parent ?? form).Controls.Find(name, true).Single());
    }

    /// <summary>
    /// Finds the one child of viewPanel of the given type; the views exist there before their tile
    /// is clicked, so tests can grab them first.
    /// </summary>
    private static T View<T>() where T : Control
    {
        return Ui(() => Find<Control>("viewPanel").Controls.OfType<T>().Single());
    }

    /// <summary>
    /// Clicks without waiting, since the click may open a modal dialog.
    /// </summary>
    private static void Click(Control control)
    {
        form.BeginInvoke(new Action(() => ((Button)control).PerformClick()));
    }

    /// <summary>
    /// Polls the open forms for a visible one whose title matches exactly, for up to ten seconds;
    /// the lambda assigns the match so it can be returned after the wait.
    /// </summary>
    private static Form WaitForForm(string title)
    {
        Form dialog = null;
        Assert.IsTrue(TestSetup.WaitFor(() => (dialog = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title && f.Visible))) != null), "no window '{0}'", title);
        return dialog;
    }

    /// <summary>
    /// Waits for the message box or dialog with that title and clicks its button with that text.
    /// </summary>
    private static void Answer(string title, string button)
    {
        var dialog = WaitForForm(title);
        // Buttons may carry an ampersand for their mnemonic, so it is stripped before comparing
        // with the caption given.
        form.BeginInvoke(new Action(() => dialog.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick()));
        // Waits until the dialog has closed, so the next step does not find the same box again.
        Assert.IsTrue(TestSetup.WaitFor(() => !Ui(() => dialog.Visible)));
    }

    private static object Field(string name)
    {
        // Reads a private instance field of MainForm by reflection, used for the tray icon and
        // menu items that are not in the control tree.
        return typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static string BalloonText()
    {
        return Ui(() => ((NotifyIcon)Field("appNotifyIcon")).BalloonTipText);
    }

    /// <summary>
    /// The explorer restart offer after an activation, and an error box that may follow a step.
    /// </summary>
    private static void AnswerIfShown(string title, string button)
    {
        // Waits up to two seconds for any form with the title, visible or not; if none appears the
        // test goes on without failing.
        if (TestSetup.WaitFor(() => Ui(() => Application.OpenForms.Cast<Form>().Any(f => f.Text == title)), 2000))
            Answer(title, button);
    }

    [Test, Order(1)]
    public void ConnectShowsTheTilesAndRulesAndAsksOnceToActivate()
    {
        // The activation prompt comes up by itself once the GUI connects, and this answer leaves
        // protection off.
        Answer("SOLTERIX ANTI RANSOM aktivieren", "No");

        Assert.IsTrue(Ui(() => Find<Control>("tilePanel").Visible));
        Assert.IsFalse(Ui(() => Find<Control>("waitingForConnectionPanel").Visible));
        Assert.AreEqual("Status: Deaktiviert", Ui(() => form.Text));
        // Column 1 of the first row holds the path of the rule added in setup.
        Assert.AreEqual(@"C:\Temp\*.exe", Ui(() => Find<ListView>("listView", View<PathRulesControl>()).Items[0].SubItems[1].Text));
    }

    [Test, Order(2)]
    public void ActivateTileTurnsProtectionOnAndOff()
    {
        var tile = Find<Button>("activateProtectionTile");
        // The click opens a confirmation box, so it is not awaited; the two answers then follow in
        // order, the restart offer only after the confirmation.
        Click(tile);
        Answer("SOLTERIX ANTI RANSOM aktivieren", "Yes");
        Answer("Windows Explorer neustarten", "No");

        Assert.IsTrue(TestSetup.WaitFor(() => Ui(() => form.Text) == "Status: Aktiv"));
        Assert.AreEqual("SOLTERIX ANTI RANSOM (aktiv)", Ui(() => ((NotifyIcon)Field("appNotifyIcon")).Text));
        // The tile text and enabled state change after the status update, so they are polled
        // rather than read once.
        Assert.IsTrue(TestSetup.WaitFor(() => Ui(() => tile.Text == "Schutz deaktivieren" && tile.Enabled)));
        Assert.IsTrue(SoftwareRestrictionPolicies.IsActive());

        Click(tile);
        Answer("SOLTERIX ANTI RANSOM deaktivieren", "Yes");

        Assert.IsTrue(TestSetup.WaitFor(() => Ui(() => form.Text) == "Status: Deaktiviert"));
        Assert.AreEqual("Der SOLTERIX ANTI RANSOM Schutz ist nicht aktiv!", BalloonText());
        Assert.IsFalse(SoftwareRestrictionPolicies.IsActive());
    }

    [Test, Order(3)]
    public void RuleChangesWhileActiveAreAppliedByTheApplyTile()
    {
        var applyTile = Find<Button>("applyRulesTile");
        // A rule added while protection is off must not mark the rules as unapplied.
        AntiRansomApp.Instance.AddPathRule(new PathRule { RuleId = "{1}", ItemData = "/opt/inactive.exe" });
        Assert.IsFalse(AntiRansomApp.Instance.IsDirty);

        AntiRansomApp.Instance.ActivateProtection();
        Answer("Windows Explorer neustarten", "No");
        // Protection is active now, so this rule marks the rules dirty and makes the apply tile
        // visible.
        AntiRansomApp.Instance.AddPathRule(new PathRule { RuleId = "{2}", ItemData = "/opt/active.exe" });

        Assert.IsTrue(AntiRansomApp.Instance.IsDirty);
        Assert.IsTrue(Ui(() => applyTile.Visible));

        Click(applyTile);
        // The restart offer may or may not follow the reapplication.
        AnswerIfShown("Windows Explorer neustarten", "No");

        Assert.IsTrue(TestSetup.WaitFor(() => !AntiRansomApp.Instance.IsDirty && AntiRansomApp.Instance.IsProtectionActive));
        Assert.IsFalse(Ui(() => applyTile.Visible));

        // With the rule database out of reach, the reactivation fails after the deactivation.
        AntiRansomApp.Instance.AddPathRule(new PathRule { RuleId = "{3}", ItemData = "/opt/unapplied.exe" });
        // Moving the database away lets the deactivation step succeed while the reactivation fails
        // with an error box.
        File.Move(databaseFile, databaseFile + ".moved");
        try
        {
            Click(applyTile);
            Answer("Fehler", "OK");
        }
        finally
        {
            // Any file created at the original path meanwhile is deleted first, because File.Move
            // fails when the target exists.
            File.Delete(databaseFile);
            File.Move(databaseFile + ".moved", databaseFile);
        }

        // Ends with protection off, which later tests assume.
        Assert.AreEqual("Status: Deaktiviert", Ui(() => form.Text));
        Assert.AreEqual("Schutz aktivieren", Ui(() => Find<Button>("activateProtectionTile").Text));
    }

    [Test, Order(4)]
    public void PathRulesAreAddedInTheDialogAndRemoved()
    {
        var view = View<PathRulesControl>();
        Click(Find<Button>("pathRulesTile"));
        var list = Find<ListView>("listView", view);
        // Rows from earlier tests stay in the list, so new rows are counted from this baseline.
        var count = Ui(() => list.Items.Count);
        // Type index 1 yields a Disallowed rule shown as "Verweigern", index 0 an Unrestricted one
        // shown as "Zulassen"; the checks below trace both.
        AddPathRuleInDialog(@"C:\Users\*.exe", 1);
        Assert.IsTrue(TestSetup.WaitFor(() => Ui(() => list.Items.Count) == count + 1));
        AddPathRuleInDialog(@"C:\Tools\*.exe", 0);
        Assert.IsTrue(TestSetup.WaitFor(() => Ui(() => list.Items.Count) == count + 2));

        Assert.AreEqual(new[] { "Verweigern", "Zulassen" }, Ui(() => list.Items.Cast<ListViewItem>().Skip(count).Select(i => i.Text).ToArray()));
        Assert.AreEqual(RuleType.Disallowed, DatabaseManager.Instance.GetPathRule(ItemId(list, count)).RuleType);
        Assert.AreEqual(RuleType.Unrestricted, DatabaseManager.Instance.GetPathRule(ItemId(list, count + 1)).RuleType);

        // Same path as the first added rule apart from letter case, so it is rejected as a
        // duplicate and the row count stays at count + 2.
        AddPathRuleInDialog(@"c:\users\*.EXE", 1);
        Answer("Fehler", "OK");
        Assert.AreEqual(count + 2, Ui(() => list.Items.Count));

        // The database id is read before removal so the test can show afterwards that the rule is
        // gone from the database.
        var removedId = ItemId(list, count);
        Ui(() => list.Items[count].Selected = true);
        Click(Find<Button>("removeButton", view));
        Answer("Bestätigung", "Yes");

        Assert.IsTrue(TestSetup.WaitFor(() => Ui(() => list.Items.Count) == count + 1));
        Assert.IsNull(DatabaseManager.Instance.GetPathRule(removedId));
    }

    private static long ItemId(ListView list, int index)
    {
        // Each row's Tag holds the PathRule it shows.
        return Ui(() => ((PathRule)list.Items[index].Tag).Id);
    }

    private static void AddPathRuleInDialog(string path, int typeIndex)
    {
        Click(Find<Button>("addButton", View<PathRulesControl>()));
        var dialog = WaitForForm("Pfad Richtlinie");
        // Controls.Find with false searches only the dialog's direct children.
        var typeBox = (ComboBox)Ui(() => dialog.Controls.Find("ruleTypeComboBox", false)[0]);
        // The dialog's Load selects the first type; the fields are set after it.
        Assert.IsTrue(TestSetup.WaitFor(() => Ui(() => typeBox.SelectedIndex) == 0));
        Ui(() => dialog.Controls.Find("pathTextBox", false)[0].Text = path);
        Ui(() => typeBox.SelectedIndex = typeIndex);
        // Clicking OK closes the dialog; the row appears later, which is why callers poll the
        // count.
        Answer("Pfad Richtlinie", "OK");
    }

    [Test, Order(5)]
    public void ProgramsAreAllowedByHashAndRemoved()
    {
        var view = View<HashRulesControl>();
        Click(Find<Button>("hashRulesTile"));
        var list = Find<ListView>("listView", view);
        var programs = new[] { "one.exe", "two.exe" }.Select(name => Path.Combine(TestSetup.TempFolder, name)).ToArray();
        // The two files differ only in content, which gives distinct hashes.
        File.WriteAllText(programs[0], "one");
        File.WriteAllText(programs[1], "two");

        foreach (var program in programs)
            Ui(() => { view.AllowProgram(program); return 0; });

        Assert.AreEqual(new[] { "one.exe", "two.exe" }, Ui(() => list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray()));
        // Column 2 holds the hash of the first program as hex.
        Assert.AreEqual("F97C5D29941BFB1B2FDAB0874906AB82", Ui(() => list.Items[0].SubItems[2].Text));
        Assert.AreEqual(new[] { "+XxdKZQb+xsv2rCHSQargg==", "uKn3Fdu2T9XFbneDxoIKYQ==" }, DatabaseManager.Instance.GetHashRules().Select(r => r.HashBase64));

        // Allowing the same file again opens an error box, so the call must not block the test
        // thread.
        form.BeginInvoke(new Action(() => view.AllowProgram(programs[0])));
        Answer("Fehler", "OK");
        Ui(() => list.Items[0].Selected = true);
        Click(Find<Button>("removeButton", view));
        Answer("Bestätigung", "Yes");

        Assert.IsTrue(TestSetup.WaitFor(() => Ui(() => list.Items.Count) == 1));
        Assert.AreEqual(new[] { "two.exe" }, DatabaseManager.Instance.GetHashRules().Select(r => r.Description));
    }

    [Test, Order(6)]
    public void BlockedProgramsAreListedOnceAndCounted()
    {
        var view = View<BlockedApplicationsControl>();
        // The blocked apps tile is a MetroTile, whose TileCount shows how many programs were
        // blocked.
        var tile = Find<MetroFramework.Controls.MetroTile>("blockedAppsTile");
        // a.exe is logged twice, so three distinct programs are expected.
        foreach (var program in new[] { "/tmp/a.exe", "/tmp/b.exe", "/tmp/a.exe", "/tmp/c.exe" })
            File.AppendAllText(policyLogFile, "explorer.exe (PID = 1) identified " + program + " as Disallowed using path rule, Guid = {0}\r\n");

        Assert.IsTrue(TestSetup.WaitFor(() => Ui(() => tile.TileCount) == 3));
        Assert.AreEqual(3, Ui(() => view.Count));
        Assert.IsTrue(Ui(() => view.Visible));
        // The balloon names the last program blocked.
        Assert.AreEqual("/tmp/c.exe", BalloonText());

        var list = Find<ListView>("listView", view);
        Ui(() => list.Items[0].Selected = true);
        Click(Find<Button>("removeButton", view));

        // Removing the first row, a.exe, lowers the count to 2.
        Assert.IsTrue(TestSetup.WaitFor(() => Ui(() => tile.TileCount) == 2));
        Assert.AreEqual(new[] { "/tmp/b.exe", "/tmp/c.exe" }, Ui(() => list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray()));
    }

    [Test, Order(7)]
    public void ServiceLossShowsTheWaitingPanelUntilItIsBack()
    {
        // Stopping the service without closing the GUI makes the client lose its connection.
        host.Dispose();

        Assert.IsTrue(TestSetup.WaitFor(() => Ui(() => Find<Control>("waitingForConnectionPanel").Visible)));
        Assert.AreEqual("Status: Keine Verbindung zum Dienst", Ui(() => form.Text));
        Assert.AreEqual("Keine Verbindung zum Dienst!", BalloonText());

        // Restarted on the same port and files, so the GUI reconnects by itself.
        host = AntiRansom.Service.Program.Start("http://127.0.0.1:4700/", databaseFile, policyLogFile);

        Assert.IsTrue(TestSetup.WaitFor(() => Ui(() => Find<Control>("tilePanel").Visible)));
        Assert.IsFalse(Ui(() => Find<Control>("waitingForConnectionPanel").Visible));
    }

    [Test, Order(8)]
    public void ClosingHidesTheWindowToTheTray()
    {
        // Close is queued because it may raise a modal prompt to apply changes.
        form.BeginInvoke(new Action(form.Close));
        AnswerIfShown("Änderungen übernehmen", "No");
        Assert.IsTrue(TestSetup.WaitFor(() => !Ui(() => form.Visible)));

        // The tray menu item brings the hidden window back.
        Ui(() => { ((ToolStripMenuItem)Field("showToolStripMenuItem")).PerformClick(); return 0; });
        Assert.IsTrue(Ui(() => form.Visible));
    }

    [Test, Order(9)]
    public void UpdateAtStartTellsOfANewerVersionAndInstallsIt()
    {
        var view = View<UpdateControl>();
        Click(Find<Button>("updateTile"));
        // The using block keeps the update server up only for this test.
        using (var server = new UpdateServer("9.9.9.9"))
        {
            // Runs the check with true, the case this test's name calls the check at start.
            Ui(() => { view.CheckForUpdate(true); return 0; });

            Assert.IsTrue(TestSetup.WaitFor(() => Ui(() => Find<Control>("latestVersionLabel", view).Text) == "Verfügbare Version: 9.9.9.9"));
            Assert.AreEqual("Installierte Version: 1.0.5.0", Ui(() => Find<Control>("currentVersionLabel", view).Text));
            Assert.AreEqual("SOLTERIX ANTI RANSOM 9.9.9.9 ist verfügbar.", BalloonText());
            var id = AntiRansomApp.Instance.GetInstallationId();
            // The id is stable across calls, stored in the registry settings and sent to the
            // server with the check.
            Assert.AreEqual(id, AntiRansomApp.Instance.GetInstallationId());
            Assert.AreEqual(id, RegistrySettings.GetValue("InstallationId", ""));
            Assert.AreEqual(id, server.InstallationId);

            Click(Find<Button>("installButton", view));
            // An error box may follow the installation step.
            AnswerIfShown("Fehler", "OK");

            // Installing downloads the file into the temporary path and adds exactly one temporary
            // Unrestricted path rule for it.
            var rule = DatabaseManager.Instance.GetTemporaryPathRules().Single();
            Assert.AreEqual(Path.Combine(Path.GetTempPath(), "AntiRansomSetup.exe"), rule.ItemData);
            Assert.AreEqual(RuleType.Unrestricted, rule.RuleType);
            Assert.AreEqual("installer", File.ReadAllText(rule.ItemData));
        }
    }

    [Test, Order(10)]
    public void UpdateCheckByButtonReportsNoUpdateAndFailure()
    {
        var view = View<UpdateControl>();
        // The server reports the installed version, so the check finds nothing newer.
        using (new UpdateServer("1.0.5.0"))
        {
            Click(Find<Button>("checkButton", view));
            Answer("Information", "OK");
            Assert.AreEqual("SOLTERIX ANTI RANSOM ist auf dem neuesten Stand.", Ui(() => Find<Control>("statusLabel", view).Text));
        }

        // No server is listening now, so the check fails.
        Click(Find<Button>("checkButton", view));
        Answer("Fehler", "OK");
        Assert.AreEqual("Die Prüfung auf Aktualisierungen ist fehlgeschlagen.", Ui(() => Find<Control>("statusLabel", view).Text));
    }

    /// <summary>
    /// Answers the update check with the given version and serves a placeholder installer.
    /// </summary>
    private class UpdateServer : IDisposable
    {
        /// <summary>
        /// Listens on the address the update check in the GUI is pointed at.
        /// </summary>
        private readonly HttpListener listener = new HttpListener();

        public string InstallationId { get; private set; }

        public UpdateServer(string version)
        {
            listener.Prefixes.Add("http://127.0.0.1:4713/");
            listener.Start();
            new Thread(() =>
            {
                HttpListenerContext context;
                // The loop ends when NextRequest returns null after the listener is closed.
                while ((context = NextRequest()) != null)
                {
                    // Only the check request carries the id; any other path is treated as the
                    // installer download.
                    var isCheck = context.Request.Url.AbsolutePath == "/update";
                    if (isCheck)
                        InstallationId = context.Request.QueryString["id"];
                    // The check answer has two lines, the version and then the installer address;
                    // the download gets a fixed placeholder body.
                    var body = Encoding.UTF8.GetBytes(isCheck ? version + "\r\nhttp://127.0.0.1:4713/AntiRansomSetup.exe\r\n" : "installer");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        private HttpListenerContext NextRequest()
        {
            try
            {
                // GetContext throws HttpListenerException once Close is called from Dispose, which
                // ends the thread.
                return listener.GetContext();
            }
            catch (HttpListenerException)
            {
                return null;
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }

    [Test, Order(11)]
    public void HelpAndAdvertiseAddressesOpenWithTheSystemHandler()
    {
        // A stand-in for xdg-open, the system's handler, that notes each address.
        var opened = Path.Combine(TestSetup.TempFolder, "opened.txt");
        var bin = Directory.CreateDirectory(Path.Combine(TestSetup.TempFolder, "bin")).FullName;
        // The script appends its first argument to the notes file, one line per address.
        File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
        Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
        // Prepending the folder to PATH makes this script the handler found first for the rest of
        // the process.
        Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));

        Click(Find<Button>("helpTile"));
        StringAssert.StartsWith("SOLTERIX ANTI RANSOM", Ui(() => Find<TextBox>("helpTextBox").Text));
        // The online help button, the help menu item and the logo click each open one address, so
        // three lines are expected.
        Click(Find<Button>("onlineHelpButton"));
        Ui(() => { ((ToolStripMenuItem)Field("helpToolStripMenuItem")).PerformClick(); return 0; });
        // OnClick is protected, so reflection calls it on the UI thread to simulate a click on the
        // picture box.
        form.BeginInvoke(new Action(() => Find<Control>("seLogoPictureBox").GetType().GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Control>("seLogoPictureBox"), new object[] { EventArgs.Empty })));

        Assert.IsTrue(TestSetup.WaitFor(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 3));
        Assert.AreEqual(new[] { "https://antiransom.example/help/", "https://antiransom.example/help/", "https://www.partner-two.example/" }, File.ReadAllLines(opened));
    }
}
