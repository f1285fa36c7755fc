/*
 * Holds the protection state that a ProtectionStatusChangedEvent reports, for handlers of the
 * client's ProtectionStatusChanged event.
 */
using System;

namespace AntiRansom
{
    /// <summary>
    /// Carries the service's ProtectionStatusChangedEvent.
    /// </summary>
    public class ProtectionStatusChangedEventArgs : EventArgs
    {
        public bool ProtectionActive { get; private set; }

        /// <summary>
        /// The service sets this to true when it activates protection and to false when it
        /// deactivates it.
        /// </summary>
        public bool ExplorerRestartRequired { get; private set; }

        public ProtectionStatusChangedEventArgs(bool protectionActive, bool explorerRestartRequired)
        {
            ProtectionActive = protectionActive;
            ExplorerRestartRequired = explorerRestartRequired;
        }
    }
}
