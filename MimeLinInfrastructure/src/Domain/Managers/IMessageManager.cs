using QuavilorAnalyticsCommon.Domain.Base;
using QuavilorAnalyticsCommon.Domain.Messages;

namespace MimeLin.Domain.Managers
{
    /// <summary>
    /// Builds the message that carries a log to the service.
    /// </summary>
    public interface IMessageManager
    {
        BaseMessage Build<T>(T obj) where T : BaseLog;
    }
}
