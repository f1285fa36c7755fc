using System;
using AntiRansom;

namespace AntiRansomGUI
{
    /// <summary>
    /// Speichert Daten, die gesendet werden sollen, wenn eine Regel aus der Hash-Datenbank gelöscht wird.
    /// </summary>
    public class HashRuleRemovedEventArgs : EventArgs
    {
        /// <summary>
        /// Zu sendende Hash-Regel.
        /// </summary>
        public HashRule Rule { get; private set; }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="rule">Zu sendende Regel</param>
        public HashRuleRemovedEventArgs(HashRule rule)
        {
            // The setter is private, so handlers see the same rule for the life of this object.
            this.Rule = rule;
        }
    }
}
