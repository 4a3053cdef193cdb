/*
 * Wraps a log entry in the request message that matches its LogType, with one request class per
 * supported type. Any other type falls back to a BaseMessage marked UNSPECIFIED, so an unknown
 * type produces a message instead of an exception. SocketClient later passes the message's
 * MessageType on to choose how the reply is parsed.
 */
using QuavilorAnalyticsCommon.Domain.Base;
using QuavilorAnalyticsCommon.Domain.Messages;
using MimeLin.Domain.Managers;

namespace MimeLin.Infrastructure.Managers
{
    public class MessageManager : IMessageManager
    {
        public BaseMessage Build<T>(T obj) where T: BaseLog
        {
            switch (obj.LogType)
            {
                case LogTypes.EVENT:
                    return new EventRequest(obj);
                case LogTypes.USERS_PERMISSIONS:
                    return new UserPermissionRequest(obj);
                case LogTypes.GLOBAL_USER_PERMISSION:
                    return new GlobalUserPermissionDataRequest(obj);
                case LogTypes.LOGGING_EXCEPTION:
                    return new ExceptionRequest(obj);
                case LogTypes.RETRIVE_USER_GLOBAL_PERMISSION:
                    return new RetriveGlobalUserPermissionRequest(obj);
                case LogTypes.VERIFICATION_LOG:
                    return new VerificationLogRequest(obj);
                case LogTypes.SETTINGS_LOG:
                    return new SettingsLogRequest(obj);
                default:
                    return new BaseMessage(MessageType.UNSPECIFIED, obj);
            }
        }
    }
}
