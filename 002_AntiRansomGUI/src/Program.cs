/*
 * Starts the desktop application as a single instance: a named system mutex, created during static
 * initialization, shows whether another process already holds that name, and only the first
 * instance opens the main window. Exceptions escaping the message loop are logged, not shown.
 */
namespace AntiRansomGUI
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;
    using System.Threading;
    using ServiceStack;
    using System.Diagnostics;

    /// <summary>
    /// Hauptprogramm.
    /// </summary>
    static class Program
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        private static string mutexName = 
             "SOLTERIX-AntiRansom-2dfc2c1-5a49-4056-b070-86622a77b147";
        /// <summary>
        /// Not taken as owned; the static field keeps the handle open for the process lifetime, so
        /// later starts find the name existing.
        /// </summary>
        private static Mutex mutex = new Mutex(false, mutexName, out mutexIsNew);

        /// <summary>
        /// Has no initializer, so the value the Mutex constructor writes above is kept.
        /// </summary>
        private static bool mutexIsNew;

        /// <summary>
        /// Stays null until Main creates the window.
        /// </summary>
        public static MainForm MainForm = null;
    
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            log.Debug("Starting SOLTERIX AntiRansom ...");

            // False means another process already created a mutex with this name.
            if (mutexIsNew == false)
            {
                log.Debug("There is already an application instance running!");

                // Need to show a message box, because this program has no console.
                MessageBox.Show("SOLTERIX AntiRansom ist bereits gestartet!", "Fehler", 
                            MessageBoxButtons.OK);
                
                return;
            }
            
            try
            {
                Licensing.RegisterLicense(@"YOUR-SERVICESTACK-LICENSE-KEY");

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                MainForm = new MainForm();
                Application.Run(MainForm);

                log.Debug("SOLTERIX AntiRansom finished.");
            }
            catch (Exception ex)
            {
                log.Debug("SOLTERIX AntiRansom error", ex);
            }
        }
    }
}
