/*
 * Collects helpers for other code to call: two Win32 imports with their constants, Base64 text for
 * hash bytes, opening a URL on the current platform, and restarting the desktop shell. Nothing
 * here keeps state between calls.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace AntiRansom
{
    public static class Utils
    {
        /// <summary>
        /// Constants for the SendNotifyMessage import below.
        /// </summary>
        public static readonly IntPtr HWND_BROADCAST = new IntPtr(0xffff);
        public const uint WM_SETTINGCHANGE = 0x001A;

        [Flags]
        public enum RefreshOptions : uint
        {
            /// <summary>
            /// Flags, so the options can be combined with |.
            /// </summary>
            SYNCHRONOUS = 0x00000001,
            TRYNEXTRAIN = 0x00000002,
        }

        [DllImport("userenv.dll", SetLastError = true)]
        public static extern bool RefreshPolicyEx(bool isMachine, RefreshOptions options);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool SendNotifyMessage(IntPtr hWnd, uint msg, int wParam, int lParam);

        public static string Base64Encode(byte[] data)
        {
            // Produces the text form that HashRule keeps in HashBase64.
            return Convert.ToBase64String(data);
        }

        /// <summary>
        /// Opens the address with the program the system has for it: the shell on Windows,
        /// xdg-open elsewhere.
        /// </summary>
        public static void OpenUrl(string url)
        {
            // On Windows, Process.Start hands the URL to the shell, which opens it in the program
            // registered for that kind of address.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                Process.Start(url);
            else
                Process.Start("xdg-open", url);
        }

        /// <summary>
        /// Ends every explorer process, then starts explorer once.
        /// </summary>
        public static void RestartAllExplorers()
        {
            foreach (var explorer in Process.GetProcessesByName("explorer"))
            {
                explorer.Kill();
                // Each process is awaited, so no old explorer is still running when the new one
                // starts.
                explorer.WaitForExit();
            }
            // Started once even when no explorer was running, so the shell ends up running either
            // way.
            Process.Start("explorer.exe");
        }
    }
}
