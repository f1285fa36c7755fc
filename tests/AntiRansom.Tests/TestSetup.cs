using System;
using System.IO;
using System.Threading;
using NUnit.Framework;

/// <summary>
/// Points Mono's emulated registry (HKLM and HKCU) at a temporary folder before any test runs,
/// so the tests leave the machine's registry as it was.
/// </summary>
[SetUpFixture]
public class TestSetup
{
    public static string TempFolder;

    [OneTimeSetUp]
    public void RedirectRegistry()
    {
        TempFolder = Path.Combine(Path.GetTempPath(), "antiransom-tests-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(TempFolder, "home"));
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(TempFolder, "registry"));
        Environment.SetEnvironmentVariable("HOME", Path.Combine(TempFolder, "home"));
    }

    [OneTimeTearDown]
    public void RemoveTempFolder()
    {
        Directory.Delete(TempFolder, true);
    }

    /// <summary>
    /// Waits up to ten seconds, or the milliseconds given, for the condition.
    /// </summary>
    public static bool WaitFor(Func<bool> condition, int milliseconds = 10000)
    {
        for (var i = 0; i < milliseconds / 100 && !condition(); i++)
            Thread.Sleep(100);
        return condition();
    }
}
