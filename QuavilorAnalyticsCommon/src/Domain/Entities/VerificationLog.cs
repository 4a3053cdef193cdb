using QuavilorAnalyticsCommon.Domain.Base;

namespace QuavilorAnalyticsCommon.Domain.Entities
{
    /// <summary>
    /// Asks the service a yes/no question; the flag makes it check the pop-up counter.
    /// </summary>
    public class VerificationLog : BaseLog
    {
        public bool VerificationOfPopUpCounter { get; private set; }

        public VerificationLog() : base(LogTypes.VERIFICATION_LOG)
        {
        }

        public void SetVerificationOfPopUpCounter(bool verificationOfPopUpCounter)
        {
            VerificationOfPopUpCounter = verificationOfPopUpCounter;
        }
    }
}
