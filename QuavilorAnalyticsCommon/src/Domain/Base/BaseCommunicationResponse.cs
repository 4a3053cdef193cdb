namespace QuavilorAnalyticsCommon.Domain.Base
{
    /// <summary>
    /// The service's answer to a message.
    /// </summary>
    public class BaseCommunicationResponse
    {
        public string Message { get; set; }
        public SAStatusCodes Status { get; set; }
    }
}
