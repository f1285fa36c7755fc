using System;

namespace AntiRansom
{
    /// <summary>
    /// Carries the service's ApplicationDisallowedEvent: the file of the blocked program.
    /// </summary>
    public class ApplicationDisallowedEventArgs : EventArgs
    {
        public string ProgramFileName { get; private set; }

        public ApplicationDisallowedEventArgs(string programFileName)
        {
            ProgramFileName = programFileName;
        }
    }
}
