/*
 * GET /api/deactivate request that turns protection off and returns no body.
 */
using ServiceStack;

namespace AntiRansom.Api
{
    [Route("/api/deactivate", "GET")]
    public class DeactivateProtectionRequest : IReturnVoid
    {
    }
}
