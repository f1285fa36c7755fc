using System;
using ServiceStack.DataAnnotations;

namespace AntiRansom.Database
{
    /// <summary>
    /// One-row table holding the schema version that DatabaseManager reads and updates.
    /// </summary>
    public class DbVersion
    {
        [AutoIncrement]
        public long Id { get; set; }

        public int Version { get; set; }
    }
}
