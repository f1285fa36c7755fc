/*
 * POST /api/rules/hashes request carrying one hash rule to add, answered by AddHashRuleResponse.
 */
using ServiceStack;

namespace AntiRansom.Api
{
    [Route("/api/rules/hashes", "POST")]
    public class AddHashRuleRequest : IReturn<AddHashRuleResponse>
    {
        public HashRule Rule { get; set; }
    }
}
