/*
 * Undoes Software Restriction Policies settings under HKLM. Main logs a start message and runs
 * CleanupSRP. It logs any exception instead of rethrowing, then logs completion either way.
 * CleanupSRP opens the key path from SoftwareRestrictionPolicies.GetBaseRegistryKey for writing,
 * turns off AuthenticodeEnabled, removes five policy values, and deletes the 0 and 262144
 * subtrees.
 */
using System;
using Microsoft.Win32;
using log4net;

using AntiRansom;


namespace AntiRansomUtil
{
    class Program
    {
        static void Main(string[] args)
        {
            ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            logger.InfoFormat("SOLTERIX Anti-AntiRansom utility");

            try
            {
                CleanupSRP();
            }
            catch (Exception exception)
            {
                logger.Error("Exception", exception);
            }

            logger.InfoFormat("Cleanup finished.");
        }

        static void CleanupSRP()
        {
            string registrySoftwareRestrictionsKey = SoftwareRestrictionPolicies.GetBaseRegistryKey();

            using (RegistryKey registryParentKey = Registry.LocalMachine.OpenSubKey(registrySoftwareRestrictionsKey, true))
            {
                // OpenSubKey returns null when the key is missing. Throwing here skips the subtree
                // deletions, and Main logs the error.
                if (registryParentKey == null) throw new System.Exception(string.Format("Unable to open registry key 'HKLM\\{0}'", registrySoftwareRestrictionsKey));

                registryParentKey.SetValue("AuthenticodeEnabled", 0);
                // Passing false makes DeleteValue ignore values that are already absent, so a
                // repeated cleanup does not throw.
                registryParentKey.DeleteValue("DefaultLevel", false);
                registryParentKey.DeleteValue("ExecutableTypes", false);
                registryParentKey.DeleteValue("PolicyScope", false);
                registryParentKey.DeleteValue("TransparentEnabled", false);
                registryParentKey.DeleteValue("LogFileName", false);
            }

            // The false argument likewise tolerates a missing subtree. These deletions run after
            // the using block has disposed the parent key handle.
            Registry.LocalMachine.DeleteSubKeyTree(string.Format(@"{0}\0", registrySoftwareRestrictionsKey), false);
            Registry.LocalMachine.DeleteSubKeyTree(string.Format(@"{0}\262144", registrySoftwareRestrictionsKey), false);
        }

    }
}
