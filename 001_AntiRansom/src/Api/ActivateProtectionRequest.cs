/*
 * GET /api/activate request that turns protection on and returns no body.
 */
using ServiceStack;

namespace AntiRansom.Api
{
    [Route("/api/activate", "GET")]
    public class ActivateProtectionRequest : IReturnVoid
    {
    }
}
