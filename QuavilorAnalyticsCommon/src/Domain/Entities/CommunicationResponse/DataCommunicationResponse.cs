/*
 * A response that carries a global permission in Data; the constructor sets only message and
 * status, so Data stays null until it is assigned.
 */
using QuavilorAnalyticsCommon.Domain.Base;

namespace QuavilorAnalyticsCommon.Domain.Entities.CommunicationResponse
{
    /// <summary>
    /// A response that carries the global permission.
    /// </summary>
    public class DataCommunicationResponse : BaseCommunicationResponse
    {
        public GlobalUserPermissionData Data { get; set; }

        public DataCommunicationResponse(string message, SAStatusCodes status)
        {
            Message = message;
            Status = status;
        }
    }
}
