/*
 * DELETE /api/rules/hashes request carrying the hash rule to remove, with no reply body.
 */
using ServiceStack;

namespace AntiRansom.Api
{
    [Route("/api/rules/hashes", "DELETE")]
    public class DeleteHashRuleRequest : IReturnVoid
    {
        public HashRule Rule { get; set; }
    }
}
