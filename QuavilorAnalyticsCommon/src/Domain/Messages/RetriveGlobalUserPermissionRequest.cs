/*
 * Wraps a log as a RETRIVE_USER_GLOBAL_PERMISSION message, whose reply carries the stored
 * permission in Data.
 */
using QuavilorAnalyticsCommon.Domain.Base;

namespace QuavilorAnalyticsCommon.Domain.Messages
{
    public class RetriveGlobalUserPermissionRequest : BaseMessage
    {
        public RetriveGlobalUserPermissionRequest(BaseLog log) : base(MessageType.RETRIVE_USER_GLOBAL_PERMISSION, log)
        {
        }
    }
}
