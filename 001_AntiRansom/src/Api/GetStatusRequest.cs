/*
 * GET /api/status request asking whether protection is on, answered by GetStatusResponse.
 */
using ServiceStack;

namespace AntiRansom.Api
{
    [Route("/api/status", "GET")]
    public class GetStatusRequest : IReturn<GetStatusResponse>
    {
    }
}
