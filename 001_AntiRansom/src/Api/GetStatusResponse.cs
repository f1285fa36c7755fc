/*
 * Status reply with one flag telling whether protection is currently active.
 */
namespace AntiRansom.Api
{
    public class GetStatusResponse
    {
        public bool ProtectionActive { get; set; }
    }
}
