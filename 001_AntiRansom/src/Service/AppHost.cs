using ServiceStack;

namespace AntiRansom.Service
{
    /// <summary>
    /// Serves AntiRansomService and sends an ApplicationDisallowedEvent for each program the
    /// policy log reports as disallowed.
    /// </summary>
    internal class AppHost : AppSelfHostBase
    {
        private readonly PolicyLogWatcher policyLogWatcher;

        public AppHost(string policyLogFile) : base("AntiRansom", typeof(AntiRansomService).Assembly)
        {
            policyLogWatcher = new PolicyLogWatcher(policyLogFile, programFileName =>
                ServerEvents.NotifyAll(new Api.ApplicationDisallowedEvent { ProgramFileName = programFileName }));
        }

        public override void Dispose()
        {
            policyLogWatcher.Dispose();
            base.Dispose();
        }
    }
}
