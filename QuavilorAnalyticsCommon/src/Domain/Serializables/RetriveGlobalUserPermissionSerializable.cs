using QuavilorAnalyticsCommon.Domain.Base;

namespace QuavilorAnalyticsCommon.Domain.Serializables
{
    /// <summary>
    /// The service's reply to RETRIVE_USER_GLOBAL_PERMISSION, as it stands in JSON.
    /// </summary>
    public class RetriveGlobalUserPermissionSerializable
    {
        public string Message { get; set; }
        public SAStatusCodes Status { get; set; }
        public GlobalUserPermissionSerializable Data { get; set; }
    }
}
