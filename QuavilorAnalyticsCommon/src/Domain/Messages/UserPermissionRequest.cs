/*
 * Wraps a log as a USERS_PERMISSIONS message, chosen for logs of that type.
 */
using QuavilorAnalyticsCommon.Domain.Base;

namespace QuavilorAnalyticsCommon.Domain.Messages
{
    public class UserPermissionRequest : BaseMessage
    {
        public UserPermissionRequest(BaseLog log) : base(MessageType.USERS_PERMISSIONS, log)
        {
        }
    }
}
