namespace QuavilorAnalyticsCommon.Domain.Base
{
    /// <summary>
    /// A log sent to the service; each log class sets its own LogType.
    /// </summary>
    public abstract class BaseLog
    {
        public LogTypes LogType { get; private set; }
        public ApplicationData ApplicationData { get; private set; }

        protected BaseLog(LogTypes logType)
        {
            LogType = logType;
        }

        public void SetApplicationData(ApplicationData applicationData)
        {
            ApplicationData = applicationData;
        }
    }
}
