/*
 * Runs the AntiRansomUtil cleanup two ways. The first test sets up a software restriction policy
 * with two path rules, invokes the assembly's entry point in this process, and expects the policy
 * key to be left with only AuthenticodeEnabled set to 0 and no subkeys. The second test starts the
 * executable under mono with its registry pointed elsewhere. With the base key unreadable there,
 * it expects the error and the closing line in the output and a zero exit code.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Microsoft.Win32;
using NUnit.Framework;
using AntiRansom;

public class AntiRansomUtilTests
{
    private static readonly string BaseKey = SoftwareRestrictionPolicies.GetBaseRegistryKey();

    [Test]
    public void RemovesThePolicy()
    {
        SoftwareRestrictionPolicies.Activate("policy.log");
        SoftwareRestrictionPolicies.AddRule(new PathRule { RuleId = "{1}", RuleType = RuleType.Disallowed, ItemData = "*.exe" });
        SoftwareRestrictionPolicies.AddRule(new PathRule { RuleId = "{2}", RuleType = RuleType.Unrestricted, ItemData = "setup.exe" });

        // The entry point gets an empty argument array, so this covers the cleanup run with no
        // arguments.
        Assembly.Load("AntiRansomUtil").EntryPoint.Invoke(null, new object[] { new string[0] });

        using (var key = Registry.LocalMachine.OpenSubKey(BaseKey))
        {
            CollectionAssert.AreEquivalent(new[] { "AuthenticodeEnabled" }, key.GetValueNames());
            Assert.AreEqual(0, key.GetValue("AuthenticodeEnabled"));
            Assert.IsEmpty(key.GetSubKeyNames());
        }
    }

    [Test]
    public void WithoutThePolicyKeyLogsTheErrorAndEnds()
    {
        var exe = Path.Combine(TestContext.CurrentContext.TestDirectory, "AntiRansomUtil.exe");
        var start = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
        // MONO_REGISTRY_PATH makes Mono's registry live in this folder, so the policy key written
        // by the first test is not visible to the child process.
        start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(TestSetup.TempFolder, "empty-registry");
        using (var util = Process.Start(start))
        {
            var output = util.StandardOutput.ReadToEnd();
            util.WaitForExit();

            Assert.AreEqual(0, util.ExitCode);
            StringAssert.Contains("Unable to open registry key 'HKLM\\" + BaseKey + "'", output);
            StringAssert.Contains("Cleanup finished.", output);
        }
    }
}
