/*
 * Tests the service through the client API. Every test gets a fresh service with its own database
 * and log file and a new connected client. All client events are recorded as strings in a
 * concurrent queue, which AssertEvent polls. After each test the client is disconnected, the
 * service stopped and the registry policy removed. Registry checks read the policy keys under the
 * base key that SoftwareRestrictionPolicies reports.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using NUnit.Framework;
using ServiceStack;
using AntiRansom;
using AntiRansom.Database;
using AntiRansom.Service;

/// <summary>
/// Starts the service as its Main does, on a port of its own, and talks to it through
/// AntiRansomClient.
/// </summary>
public class ServiceTests
{
    /// <summary>
    /// A port of its own, apart from the GUI fixture's, so the two fixtures do not clash.
    /// </summary>
    public const string Url = "http://127.0.0.1:4711/";

    private static readonly string BaseKey = SoftwareRestrictionPolicies.GetBaseRegistryKey();

    private string databaseFile;
    private string policyLogFile;
    private AppHost host;
    private AntiRansomClient client;
    /// <summary>
    /// Filled from client event handlers that may run on other threads, hence the concurrent queue.
    /// </summary>
    private ConcurrentQueue<string> events;

    [SetUp]
    public void StartNewService()
    {
        // Unique names keep each test's database and log apart.
        databaseFile = Path.Combine(TestSetup.TempFolder, Guid.NewGuid() + ".sqlite");
        policyLogFile = Path.Combine(TestSetup.TempFolder, Guid.NewGuid() + ".log");
        StartService();
    }

    /// <summary>
    /// Kept apart from SetUp so TemporaryRulesAreDeletedAtStart can restart on the same files; each
    /// start begins with an empty event queue.
    /// </summary>
    private void StartService()
    {
        host = Program.Start(Url, databaseFile, policyLogFile);
        events = new ConcurrentQueue<string>();
        client = new AntiRansomClient(Url, "tester", "S-1-5-21");
        client.Connected += (s, e) => events.Enqueue("connected");
        client.Disconnected += (s, e) => events.Enqueue("disconnected");
        client.ProtectionStatusChanged += (s, e) => events.Enqueue("active=" + e.ProtectionActive + ", restart=" + e.ExplorerRestartRequired);
        client.ApplicationDisallowed += (s, e) => events.Enqueue("disallowed " + e.ProgramFileName);
        client.Connect();
    }

    [TearDown]
    public void StopService()
    {
        client.Disconnect();
        host.Dispose();
        SoftwareRestrictionPolicies.Deactivate();
    }

    private void AssertEvent(string expected)
    {
        // Polls up to ten seconds for an entry equal to the expected text and lists all recorded
        // events if it fails.
        Assert.IsTrue(TestSetup.WaitFor(() => events.Contains(expected)), "no event '{0}' in [{1}]", expected, string.Join("; ", events));
    }

    private static RegistryKey OpenKey(string subKey)
    {
        // Returns null when the key does not exist, which RuleChangesWhileActiveReachThePolicy
        // relies on.
        return Registry.LocalMachine.OpenSubKey(BaseKey + subKey);
    }

    [Test]
    public void ActivateWritesThePolicyAndDeactivateRemovesIt()
    {
        var denied = client.AddPathRule(new PathRule { RuleId = "{1}", RuleType = RuleType.Disallowed, ItemData = @"C:\Temp\*.exe", Description = "Temp" });
        client.AddHashRule(new HashRule { RuleId = "{2}", RuleType = RuleType.Unrestricted, ItemData = new byte[] { 1, 2 }, HashBase64 = "AQI=", ItemSize = 9 });
        Assert.IsFalse(client.GetStatus().ProtectionActive);

        // Activation must write the general values, the path rule key and the hash rule key
        // checked below, and report that explorer needs a restart.
        client.ActivateProtection();

        AssertEvent("active=True, restart=True");
        Assert.IsTrue(client.GetStatus().ProtectionActive);
        using (var key = OpenKey(""))
        {
            Assert.AreEqual(262144, key.GetValue("DefaultLevel"));
            Assert.AreEqual(policyLogFile, key.GetValue("LogFileName"));
        }
        using (var key = OpenKey(@"\0\Paths\{1}"))
            Assert.AreEqual(denied.ItemData, key.GetValue("ItemData"));
        using (var key = OpenKey(@"\262144\Hashes\{2}"))
        {
            Assert.AreEqual(new byte[] { 1, 2 }, key.GetValue("ItemData"));
            Assert.AreEqual(32771, key.GetValue("HashAlg"));
        }

        client.DeactivateProtection();

        AssertEvent("active=False, restart=False");
        Assert.IsFalse(client.GetStatus().ProtectionActive);
        // After deactivation the base key holds neither DefaultLevel nor any subkey.
        using (var key = OpenKey(""))
        {
            Assert.IsNull(key.GetValue("DefaultLevel"));
            Assert.IsEmpty(key.GetSubKeyNames());
        }
    }

    [Test]
    public void PathRulesAreListedAddedAndDeleted()
    {
        var rule = client.AddPathRule(new PathRule { RuleId = "{1}", RuleType = RuleType.Disallowed, ItemData = @"C:\Temp\*.exe" });
        client.AddPathRule(new PathRule { RuleId = "{2}", RuleType = RuleType.Unrestricted, ItemData = @"C:\Setup.exe" });

        // The path differs only in letter case, yet the service rejects it as a duplicate and the
        // list keeps the two rules.
        var ex = Assert.Throws<WebServiceException>(() => client.AddPathRule(new PathRule { RuleId = "{3}", ItemData = @"c:\temp\*.EXE" }));
        Assert.AreEqual("Duplicate path rule found.", ex.Message);
        Assert.AreEqual(new[] { "{1}", "{2}" }, client.GetPathRules().Select(r => r.RuleId));

        client.DeletePathRule(rule);

        // Checked straight in the database singleton, which the in-process service shares.
        Assert.AreEqual(new[] { "{2}" }, DatabaseManager.Instance.GetPathRules().Select(r => r.RuleId));
    }

    [Test]
    public void HashRulesAreListedAddedAndDeleted()
    {
        var rule = client.AddHashRule(new HashRule { RuleId = "{1}", RuleType = RuleType.Unrestricted, ItemData = new byte[] { 1 }, HashBase64 = "AQ==" });
        client.AddHashRule(new HashRule { RuleId = "{2}", RuleType = RuleType.Unrestricted, ItemData = new byte[] { 2 }, HashBase64 = "Ag==" });

        // Same hash under a new RuleId is rejected as a duplicate.
        var ex = Assert.Throws<WebServiceException>(() => client.AddHashRule(new HashRule { RuleId = "{3}", ItemData = new byte[] { 1 }, HashBase64 = "AQ==" }));
        Assert.AreEqual("Duplicate hash rule found.", ex.Message);
        Assert.AreEqual(new byte[] { 1 }, client.GetHashRules()[0].ItemData);

        client.DeleteHashRule(rule);

        Assert.AreEqual(new[] { "{2}" }, DatabaseManager.Instance.GetHashRules().Select(r => r.RuleId));
    }

    [Test]
    public void RuleChangesWhileActiveReachThePolicy()
    {
        // With protection active, adding a rule writes its key at once and deleting it removes the
        // key.
        client.ActivateProtection();
        var rule = client.AddPathRule(new PathRule { RuleId = "{1}", RuleType = RuleType.Disallowed, ItemData = @"C:\Temp\*.exe" });
        using (var key = OpenKey(@"\0\Paths\{1}"))
            Assert.IsNotNull(key);

        client.DeletePathRule(rule);
        using (var key = OpenKey(@"\0\Paths\{1}"))
            Assert.IsNull(key);
    }

    [Test]
    public void DisallowedLinesInThePolicyLogReachTheClient()
    {
        // Of the two log lines, only the Disallowed one must produce an event.
        File.AppendAllText(policyLogFile, "explorer.exe (PID = 2196) identified /home/me/x.exe as Disallowed using path rule, Guid = {1}\r\n"
            + "explorer.exe (PID = 2196) identified /usr/bin/ok as Unrestricted using default rule, Guid = {2}\r\n");

        AssertEvent("disallowed /home/me/x.exe");
        Assert.IsFalse(events.Any(e => e.Contains("/usr/bin/ok")));
    }

    [Test]
    public void TemporaryRulesAreDeletedAtStart()
    {
        client.AddPathRule(new PathRule { RuleId = "{1}", ItemData = "setup.exe", Temporary = true });
        client.AddPathRule(new PathRule { RuleId = "{2}", ItemData = "kept.exe" });
        client.AddHashRule(new HashRule { RuleId = "{3}", ItemData = new byte[] { 1 }, HashBase64 = "AQ==", Temporary = true });
        // Restarting on the same files must drop the temporary rules and keep the others.
        StopService();

        StartService();

        Assert.AreEqual(new[] { "{2}" }, client.GetPathRules().Select(r => r.RuleId));
        Assert.IsEmpty(client.GetHashRules());
    }

    [Test]
    public void ClientReconnectsWhenTheServiceIsBack()
    {
        AssertEvent("connected");
        host.Dispose();
        AssertEvent("disconnected");
        Assert.IsFalse(client.IsConnected);

        // The client is still running and reconnects by itself; the same queue then holds two
        // connected events.
        host = Program.Start(Url, databaseFile, policyLogFile);

        Assert.IsTrue(TestSetup.WaitFor(() => events.Count(e => e == "connected") == 2));
        Assert.IsTrue(client.IsConnected);
    }

    [Test]
    public void ConnectThrowsWhileNoServiceRuns()
    {
        // Nothing listens on this port, so Connect must throw and leave the client disconnected.
        var offline = new AntiRansomClient("http://127.0.0.1:4712/", "tester", "S-1-5-21");
        Assert.That(() => offline.Connect(), Throws.Exception);
        Assert.IsFalse(offline.IsConnected);
    }
}
