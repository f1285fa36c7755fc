/*
 * Message carrying the file name of a program reported as disallowed.
 */
using System.Security.Cryptography;

namespace AntiRansom.Api
{
    public class ApplicationDisallowedEvent
    {
        public string ProgramFileName { get; set; }
    }
}
