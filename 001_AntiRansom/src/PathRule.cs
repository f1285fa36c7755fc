using ServiceStack.DataAnnotations;

namespace AntiRansom
{
    /// <summary>
    /// A path rule of the Software Restriction Policy; ItemData holds the path.
    /// </summary>
    public class PathRule
    {
        [AutoIncrement]
        public long Id { get; set; }

        public string RuleId { get; set; }

        public RuleType RuleType { get; set; }

        public string ItemData { get; set; }

        public string Description { get; set; }

        public bool Temporary { get; set; }

        public bool DefaultRule { get; set; }
    }
}
