/*
 * Wraps a log as a GLOBAL_USER_PERMISSION message, which the stub service keeps as the current
 * permission.
 */
using QuavilorAnalyticsCommon.Domain.Base;

namespace QuavilorAnalyticsCommon.Domain.Messages
{
    public class GlobalUserPermissionDataRequest : BaseMessage
    {
        public GlobalUserPermissionDataRequest(BaseLog log) : base(MessageType.GLOBAL_USER_PERMISSION, log)
        {
        }
    }
}
