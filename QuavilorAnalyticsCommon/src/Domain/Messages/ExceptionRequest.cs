/*
 * Wraps a log as a LOGGING_EXCEPTION message, the request chosen for exception logs.
 */
using QuavilorAnalyticsCommon.Domain.Base;

namespace QuavilorAnalyticsCommon.Domain.Messages
{
    public class ExceptionRequest : BaseMessage
    {
        public ExceptionRequest(BaseLog log) : base(MessageType.LOGGING_EXCEPTION, log)
        {
        }
    }
}
