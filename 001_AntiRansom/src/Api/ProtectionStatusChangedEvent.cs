using System.Security.Cryptography;

namespace AntiRansom.Api
{
    /// <summary>
    /// Sent when protection is turned on or off, and says whether explorer must be restarted.
    /// </summary>
    public class ProtectionStatusChangedEvent
    {
        #region Properties
        /// <summary>
        /// Shell explorer restart required to kick off/rearm procmon hooks
        /// </summary>
        public bool ExplorerRestartRequired { get; set; }

        /// <summary>
        /// Protection currently being active
        /// </summary>
        public bool ProtectionActive { get; set; }
        #endregion
    }
}
