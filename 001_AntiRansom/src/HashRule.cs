using ServiceStack.DataAnnotations;

namespace AntiRansom
{
    /// <summary>
    /// A hash rule of the Software Restriction Policy; ItemData holds the MD5 bytes of the file,
    /// HashBase64 the same as text for the duplicate check, ItemSize the file's length.
    /// </summary>
    public class HashRule
    {
        [AutoIncrement]
        public long Id { get; set; }

        public string RuleId { get; set; }

        public RuleType RuleType { get; set; }

        public byte[] ItemData { get; set; }

        public string HashBase64 { get; set; }

        public long ItemSize { get; set; }

        public string Description { get; set; }

        public bool Temporary { get; set; }

        public bool DefaultRule { get; set; }
    }
}
