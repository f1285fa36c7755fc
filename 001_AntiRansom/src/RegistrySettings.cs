/*
 * Reads and writes string settings of the current user under one HKCU subkey.
 */
using Microsoft.Win32;

namespace AntiRansom
{
    /// <summary>
    /// The current user's settings, kept under the product's key in HKCU.
    /// </summary>
    public static class RegistrySettings
    {
        private const string SettingsKey = @"Software\AntiRansom";

        public static string GetValue(string name, string defaultValue)
        {
            // OpenSubKey returns null when the subkey is missing, so defaultValue comes back
            // without creating the key.
            using (var key = Registry.CurrentUser.OpenSubKey(SettingsKey))
                return key == null ? defaultValue : (string)key.GetValue(name, defaultValue);
        }

        public static void SetValue(string name, string value)
        {
            // CreateSubKey opens the key, or creates it on first write.
            using (var key = Registry.CurrentUser.CreateSubKey(SettingsKey))
                key.SetValue(name, value);
        }
    }
}
