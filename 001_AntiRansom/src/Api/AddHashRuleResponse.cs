/*
 * Reply to a hash rule add request, handing the rule back to the caller.
 */
namespace AntiRansom.Api
{
    public class AddHashRuleResponse
    {
        public HashRule Rule { get; set; }
    }
}
