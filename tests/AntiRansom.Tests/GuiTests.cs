using System;
using System.IO;
using System.Linq;
using System.Reflection;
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
    private static AppHost host;
    private static Thread ui;
    private static MainForm form;
    private static string databaseFile;
    private static string policyLogFile;

    [OneTimeSetUp]
    public void StartServiceAndMainForm()
    {
        databaseFile = Path.Combine(TestSetup.TempFolder, "gui.sqlite");
        policyLogFile = Path.Combine(TestSetup.TempFolder, "gui.log");
        host = AntiRansom.Service.Program.Start("http://127.0.0.1:4700/", databaseFile, policyLogFile);
        DatabaseManager.Instance.AddPathRule(new PathRule { RuleId = "{0}", RuleType = RuleType.Disallowed, ItemData = @"C:\Temp\*.exe" });

        var shown = new ManualResetEventSlim();
        ui = new Thread(() =>
        {
            form = new MainForm();
            AntiRansomGUI.Program.MainForm = form;
            form.Shown += (s, e) => shown.Set();
            Application.Run(form);
        });
        ui.SetApartmentState(ApartmentState.STA);
        ui.IsBackground = true;
        ui.Start();
        Assert.IsTrue(shown.Wait(20000));
    }

    [OneTimeTearDown]
    public void StopServiceAndMainForm()
    {
        AntiRansomApp.Instance.Shutdown();
        form.Invoke(new Action(Application.Exit));
        ui.Join();
        host.Dispose();
        SoftwareRestrictionPolicies.Deactivate();
    }

    private static T Ui<T>(Func<T> func)
    {
        return (T)form.Invoke(func);
    }

    private static T Find<T>(string name, Control parent = null) where T : Control
    {
        return Ui(() => (T)(parent ?? form).Controls.Find(name, true).Single());
    }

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

    private static Form WaitForForm(string title)
    {
        Form dialog = null;
        Assert.IsTrue(TestSetup.WaitFor(() => (dialog = Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title))) != null), "no window '{0}'", title);
        return dialog;
    }

    /// <summary>
    /// Waits for the message box or dialog with that title and clicks its button with that text.
    /// </summary>
    private static void Answer(string title, string button)
    {
        var dialog = WaitForForm(title);
        form.BeginInvoke(new Action(() => dialog.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick()));
        Assert.IsTrue(TestSetup.WaitFor(() => !Ui(() => dialog.Visible)));
    }

    private static object Field(string name)
    {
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
        if (TestSetup.WaitFor(() => Ui(() => Application.OpenForms.Cast<Form>().Any(f => f.Text == title)), 2000))
            Answer(title, button);
    }

    [Test, Order(1)]
    public void ConnectShowsTheTilesAndRulesAndAsksOnceToActivate()
    {
        Answer("SOLTERIX ANTI RANSOM aktivieren", "No");

        Assert.IsTrue(Ui(() => Find<Control>("tilePanel").Visible));
        Assert.IsFalse(Ui(() => Find<Control>("waitingForConnectionPanel").Visible));
        Assert.AreEqual("Status: Deaktiviert", Ui(() => form.Text));
        Assert.AreEqual(@"C:\Temp\*.exe", Ui(() => Find<ListView>("listView", View<PathRulesControl>()).Items[0].SubItems[1].Text));
    }

    [Test, Order(2)]
    public void ActivateTileTurnsProtectionOnAndOff()
    {
        var tile = Find<Button>("activateProtectionTile");
        Click(tile);
        Answer("SOLTERIX ANTI RANSOM aktivieren", "Yes");
        Answer("Windows Explorer neustarten", "No");

        Assert.IsTrue(TestSetup.WaitFor(() => Ui(() => form.Text) == "Status: Aktiv"));
        Assert.AreEqual("SOLTERIX ANTI RANSOM (aktiv)", Ui(() => ((NotifyIcon)Field("appNotifyIcon")).Text));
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
        AntiRansomApp.Instance.AddPathRule(new PathRule { RuleId = "{1}", ItemData = "/opt/inactive.exe" });
        Assert.IsFalse(AntiRansomApp.Instance.IsDirty);

        AntiRansomApp.Instance.ActivateProtection();
        Answer("Windows Explorer neustarten", "No");
        AntiRansomApp.Instance.AddPathRule(new PathRule { RuleId = "{2}", ItemData = "/opt/active.exe" });

        Assert.IsTrue(AntiRansomApp.Instance.IsDirty);
        Assert.IsTrue(Ui(() => applyTile.Visible));

        Click(applyTile);
        AnswerIfShown("Windows Explorer neustarten", "No");

        Assert.IsTrue(TestSetup.WaitFor(() => !AntiRansomApp.Instance.IsDirty && AntiRansomApp.Instance.IsProtectionActive));
        Assert.IsFalse(Ui(() => applyTile.Visible));
    }
}
