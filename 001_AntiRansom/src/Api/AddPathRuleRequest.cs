/*
 * POST /api/rules/paths request carrying one path rule to add, answered by AddPathRuleResponse.
 */
using ServiceStack;

namespace AntiRansom.Api
{
    [Route("/api/rules/paths", "POST")]
    public class AddPathRuleRequest : IReturn<AddPathRuleResponse>
    {
        public PathRule Rule { get; set; }
    }
}
