/*
 * Reply to a path rule add request, handing the rule back to the caller.
 */
namespace AntiRansom.Api
{
    public class AddPathRuleResponse
    {
        public PathRule Rule { get; set; }
    }
}
