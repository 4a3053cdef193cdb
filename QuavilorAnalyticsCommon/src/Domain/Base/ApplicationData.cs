/*
 * Holds the identity sent with each log. The constructor fixes the tracking, device and store ids
 * and the id generation kind, while the package name and version can still be set after
 * construction.
 */
namespace QuavilorAnalyticsCommon.Domain.Base
{
    /// <summary>
    /// Identifies the application that sends a log.
    /// </summary>
    public class ApplicationData
    {
        public string TrackingId { get; private set; }
        public string DeviceId { get; private set; }
        public AppUIDGenerationTypes AUID { get; private set; }
        public string MicrosoftStoreId { get; private set; }
        public string AppPackageName { get; set; }
        public string AppVersion { get; set; }

        public ApplicationData(string trackingId, string deviceId, AppUIDGenerationTypes auid, string microsoftStoreId)
        {
            TrackingId = trackingId;
            DeviceId = deviceId;
            AUID = auid;
            MicrosoftStoreId = microsoftStoreId;
        }
    }
}
