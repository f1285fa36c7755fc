using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using log4net;

namespace AntiRansom.Service
{
    /// <summary>
    /// Reads the lines that Windows adds to the policy's log file, once a second, and reports the
    /// program of each line that says "as Disallowed". Lines already in the file at start are
    /// passed over.
    /// </summary>
    internal class PolicyLogWatcher : IDisposable
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // e.g. "explorer.exe (PID = 2196) identified C:\Temp\x.exe as Disallowed using path rule, Guid = {...}"
        private static readonly Regex DisallowedLine = new Regex(@"identified (.+?) as Disallowed");

        private readonly string filename;
        private readonly Action<string> onDisallowed;
        private readonly Timer timer;
        private long position;

        public PolicyLogWatcher(string filename, Action<string> onDisallowed)
        {
            this.filename = filename;
            this.onDisallowed = onDisallowed;
            position = File.Exists(filename) ? new FileInfo(filename).Length : 0;
            timer = new Timer(_ => ReadNewLines(), null, 1000, 1000);
        }

        private void ReadNewLines()
        {
            if (!Monitor.TryEnter(timer))
                return;
            try
            {
                if (!File.Exists(filename))
                    return;
                using (var stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                {
                    // A file that got shorter was started anew.
                    if (stream.Length < position)
                        position = 0;
                    stream.Position = position;
                    var bytes = new byte[stream.Length - position];
                    var count = stream.Read(bytes, 0, bytes.Length);
                    // Only whole lines are read; the rest waits for its line end.
                    var end = Array.LastIndexOf(bytes, (byte)'\n', count - 1) + 1;
                    position += end;
                    foreach (var line in Encoding.UTF8.GetString(bytes, 0, end).Split('\n'))
                    {
                        var match = DisallowedLine.Match(line);
                        if (match.Success)
                            onDisallowed(match.Groups[1].Value);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Warn("Error while reading the policy log.", ex);
            }
            finally
            {
                Monitor.Exit(timer);
            }
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }
}
