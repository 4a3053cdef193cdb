/*
 * Wraps a log as a VERIFICATION_LOG message, whose reply's Message is "True" or "False".
 */
using QuavilorAnalyticsCommon.Domain.Base;

namespace QuavilorAnalyticsCommon.Domain.Messages
{
    public class VerificationLogRequest : BaseMessage
    {
        public VerificationLogRequest(BaseLog log) : base(MessageType.VERIFICATION_LOG, log)
        {
        }
    }
}
