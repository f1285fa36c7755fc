using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Threading;
using log4net;
using AntiRansom.Database;

[assembly: log4net.Config.XmlConfigurator(Watch = false)]

namespace AntiRansom.Service
{
    /// <summary>
    /// The AntiRansom service: a console program that serves the rule API until Ctrl+C or SIGTERM.
    /// </summary>
    internal class Program
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The file Windows logs the policy's decisions to.
        /// </summary>
        internal static string PolicyLogFile { get; private set; }

        private static void Main()
        {
            var settings = ConfigurationManager.AppSettings;
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            using (Start(settings["ListenUrl"], BesideExe(settings["DatabaseFile"]), BesideExe(settings["PolicyLogFile"])))
                stop.WaitOne();
            log.Info("AntiRansom service stopped.");
        }

        private static string BesideExe(string filename)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, filename);
        }

        /// <summary>
        /// Opens the database, deletes the temporary rules (they last until the service restarts),
        /// and starts the host on listenUrl.
        /// </summary>
        internal static AppHost Start(string listenUrl, string databaseFile, string policyLogFile)
        {
            log.InfoFormat("Starting AntiRansom service, database '{0}' ...", databaseFile);
            PolicyLogFile = policyLogFile;
            var db = DatabaseManager.Instance;
            db.Initialize(databaseFile);
            foreach (var rule in db.GetTemporaryPathRules())
            {
                db.DeletePathRule(rule.Id);
                SoftwareRestrictionPolicies.RemoveRule(rule);
            }
            foreach (var rule in db.GetTemporaryHashRules())
            {
                db.DeleteHashRule(rule.Id);
                SoftwareRestrictionPolicies.RemoveRule(rule);
            }

            var host = new AppHost(policyLogFile);
            host.Init().Start(listenUrl);
            log.InfoFormat("AntiRansom service listening on {0}", listenUrl);
            return host;
        }
    }
}
