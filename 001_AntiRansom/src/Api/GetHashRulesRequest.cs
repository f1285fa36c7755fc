/*
 * GET /api/rules/hashes request for the hash rule list, taking no parameters.
 */
using ServiceStack;

namespace AntiRansom.Api
{
    [Route("/api/rules/hashes", "GET")]
    public class GetHashRulesRequest : IReturn<GetHashRulesResponse>
    {
    }
}
