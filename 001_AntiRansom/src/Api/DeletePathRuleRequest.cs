/*
 * DELETE /api/rules/paths request carrying the path rule to remove, with no reply body.
 */
using ServiceStack;

namespace AntiRansom.Api
{
    [Route("/api/rules/paths", "DELETE")]
    public class DeletePathRuleRequest : IReturnVoid
    {
        public PathRule Rule { get; set; }
    }
}
