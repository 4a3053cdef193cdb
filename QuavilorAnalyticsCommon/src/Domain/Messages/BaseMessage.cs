using QuavilorAnalyticsCommon.Domain.Base;

namespace QuavilorAnalyticsCommon.Domain.Messages
{
    /// <summary>
    /// A log and the request type it goes with; sent as JSON.
    /// </summary>
    public class BaseMessage
    {
        public MessageType MessageType { get; private set; }
        public BaseLog Log { get; private set; }

        public BaseMessage(MessageType messageType, BaseLog log)
        {
            MessageType = messageType;
            Log = log;
        }
    }
}
