/*
 * Maps the app's rules onto the Windows Software Restriction Policy keys in HKLM. Activate writes
 * the global values, and each AddRule writes one rule subkey at BaseRegistryKey\level\Paths or
 * Hashes\RuleId. The level is 0 for Disallowed and 262144 for every other RuleType. IsActive looks
 * only at DefaultLevel, so a policy counts as active from Activate until Deactivate deletes the
 * values. Deactivate also drops both level subtrees with all of their rules. The database is left
 * untouched, so a later Activate has to add the rules again.
 */
using System;
using Microsoft.Win32;

namespace AntiRansom
{
    /// <summary>
    /// Writes the Software Restriction Policy to HKLM and removes it again. Each rule is a subkey
    /// named by its RuleId under the level of its RuleType.
    /// </summary>
    public static class SoftwareRestrictionPolicies
    {
        private const string BaseRegistryKey = @"SOFTWARE\Policies\Microsoft\Windows\Safer\CodeIdentifiers";

        /// <summary>
        /// These numbers double as subkey names, so a Disallowed path rule sits under
        /// ...\CodeIdentifiers\0\Paths\{RuleId}.
        /// </summary>
        private const int Disallowed = 0;
        private const int Unrestricted = 262144;

        /// <summary>
        /// The same six values that Activate writes; Deactivate deletes exactly these and leaves
        /// any other value in the key.
        /// </summary>
        private static readonly string[] PolicyValues = { "DefaultLevel", "TransparentEnabled", "PolicyScope", "AuthenticodeEnabled", "ExecutableTypes", "LogFileName" };

        /// <summary>
        /// Written as one REG_MULTI_SZ list of the file extensions the policy treats as executable.
        /// </summary>
        private static readonly string[] ExecutableTypes =
        {
            "ADE", "ADP", "BAS", "BAT", "CHM", "CMD", "COM", "CPL", "CRT", "EXE", "HLP", "HTA", "INF", "INS", "ISP", "LNK",
            "MDB", "MDE", "MSC", "MSI", "MSP", "MST", "OCX", "PCD", "PIF", "REG", "SCR", "SHS", "URL", "VB", "WSC",
        };

        public static string GetBaseRegistryKey()
        {
            return BaseRegistryKey;
        }

        /// <summary>
        /// Only the presence of DefaultLevel decides; rule subkeys without it do not count as
        /// active.
        /// </summary>
        public static bool IsActive()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(BaseRegistryKey))
                return key != null && key.GetValue("DefaultLevel") != null;
        }

        /// <summary>
        /// Writes the policy values; the rules are added one by one with AddRule.
        /// </summary>
        public static void Activate(string logFileName)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(BaseRegistryKey))
            {
                // With an Unrestricted default level, programs run unless a Disallowed rule
                // matches them.
                key.SetValue("DefaultLevel", Unrestricted, RegistryValueKind.DWord);
                key.SetValue("TransparentEnabled", 1, RegistryValueKind.DWord);
                key.SetValue("PolicyScope", 0, RegistryValueKind.DWord);
                key.SetValue("AuthenticodeEnabled", 0, RegistryValueKind.DWord);
                key.SetValue("ExecutableTypes", ExecutableTypes, RegistryValueKind.MultiString);
                key.SetValue("LogFileName", logFileName, RegistryValueKind.String);
            }
        }

        public static void Deactivate()
        {
            // Opened writable; if the key is missing, value deletion is skipped, and passing false
            // to DeleteValue ignores values that are already gone.
            using (var key = Registry.LocalMachine.OpenSubKey(BaseRegistryKey, true))
            {
                if (key != null)
                    foreach (var name in PolicyValues)
                        key.DeleteValue(name, false);
            }
            // false makes a missing level subtree no error, so Deactivate can run when nothing was
            // written.
            Registry.LocalMachine.DeleteSubKeyTree(string.Format(@"{0}\{1}", BaseRegistryKey, Disallowed), false);
            Registry.LocalMachine.DeleteSubKeyTree(string.Format(@"{0}\{1}", BaseRegistryKey, Unrestricted), false);
        }

        public static void AddRule(PathRule rule)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(GetRuleKey(rule.RuleType, "Paths", rule.RuleId)))
            {
                // Stored as an expandable string so a path with an environment variable keeps the
                // variable.
                key.SetValue("ItemData", rule.ItemData, RegistryValueKind.ExpandString);
                key.SetValue("Description", rule.Description ?? "", RegistryValueKind.String);
                key.SetValue("SaferFlags", 0, RegistryValueKind.DWord);
                // Stored as a 64-bit file time of the moment the rule is written, not of the
                // rule's creation.
                key.SetValue("LastModified", DateTime.Now.ToFileTime(), RegistryValueKind.QWord);
            }
        }

        public static void AddRule(HashRule rule)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(GetRuleKey(rule.RuleType, "Hashes", rule.RuleId)))
            {
                key.SetValue("ItemData", rule.ItemData, RegistryValueKind.Binary);
                key.SetValue("HashAlg", 32771, RegistryValueKind.DWord);
                // Written as a QWord because ItemSize is a long.
                key.SetValue("ItemSize", rule.ItemSize, RegistryValueKind.QWord);
                // FriendlyName and Description get the same text, and both become empty when
                // Description is null.
                key.SetValue("FriendlyName", rule.Description ?? "", RegistryValueKind.String);
                key.SetValue("Description", rule.Description ?? "", RegistryValueKind.String);
                key.SetValue("SaferFlags", 0, RegistryValueKind.DWord);
                key.SetValue("LastModified", DateTime.Now.ToFileTime(), RegistryValueKind.QWord);
            }
        }

        /// <summary>
        /// A rule that is not in the policy is passed over.
        /// </summary>
        public static void RemoveRule(PathRule rule)
        {
            Registry.LocalMachine.DeleteSubKeyTree(GetRuleKey(rule.RuleType, "Paths", rule.RuleId), false);
        }

        public static void RemoveRule(HashRule rule)
        {
            Registry.LocalMachine.DeleteSubKeyTree(GetRuleKey(rule.RuleType, "Hashes", rule.RuleId), false);
        }

        private static string GetRuleKey(RuleType ruleType, string group, string ruleId)
        {
            // Any RuleType other than Disallowed falls to the Unrestricted level.
            var level = ruleType == RuleType.Disallowed ? Disallowed : Unrestricted;
            // For example, Disallowed, "Hashes" and RuleId "{x}" give CodeIdentifiers\0\Hashes\{x}
            // under BaseRegistryKey.
            return string.Format(@"{0}\{1}\{2}\{3}", BaseRegistryKey, level, group, ruleId);
        }
    }
}
