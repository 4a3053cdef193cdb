/*
 * Wraps any given log as a message of type EVENT.
 */
using QuavilorAnalyticsCommon.Domain.Base;

namespace QuavilorAnalyticsCommon.Domain.Messages
{
    public class EventRequest : BaseMessage
    {
        public EventRequest(BaseLog log) : base(MessageType.EVENT, log)
        {
        }
    }
}
