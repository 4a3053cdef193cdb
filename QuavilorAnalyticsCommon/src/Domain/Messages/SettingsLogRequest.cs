/*
 * Wraps a log as a SETTINGS_LOG message, the request chosen for settings logs.
 */
using QuavilorAnalyticsCommon.Domain.Base;

namespace QuavilorAnalyticsCommon.Domain.Messages
{
    public class SettingsLogRequest : BaseMessage
    {
        public SettingsLogRequest(BaseLog log) : base(MessageType.SETTINGS_LOG, log)
        {
        }
    }
}
