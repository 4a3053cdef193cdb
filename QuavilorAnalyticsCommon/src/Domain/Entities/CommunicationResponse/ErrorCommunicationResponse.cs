/*
 * A failure response; unlike DataCommunicationResponse, its constructor takes the status before
 * the message.
 */
using QuavilorAnalyticsCommon.Domain.Base;

namespace QuavilorAnalyticsCommon.Domain.Entities.CommunicationResponse
{
    public class ErrorCommunicationResponse : BaseCommunicationResponse
    {
        public ErrorCommunicationResponse(SAStatusCodes status, string message)
        {
            Status = status;
            Message = message;
        }
    }
}
