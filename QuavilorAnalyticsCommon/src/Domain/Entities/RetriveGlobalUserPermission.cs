using QuavilorAnalyticsCommon.Domain.Base;

namespace QuavilorAnalyticsCommon.Domain.Entities
{
    /// <summary>
    /// Asks the service for the global permission it keeps.
    /// </summary>
    public class RetriveGlobalUserPermission : BaseLog
    {
        public RetriveGlobalUserPermission() : base(LogTypes.RETRIVE_USER_GLOBAL_PERMISSION)
        {
        }
    }
}
