/*
 * GET /api/rules/paths request for the path rule list, taking no parameters.
 */
using ServiceStack;

namespace AntiRansom.Api
{
    [Route("/api/rules/paths", "GET")]
    public class GetPathRulesRequest : IReturn<GetPathRulesResponse>
    {
    }
}
