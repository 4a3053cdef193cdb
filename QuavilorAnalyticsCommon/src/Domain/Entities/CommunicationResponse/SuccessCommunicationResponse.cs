/*
 * A response preset to SUCCESS; Message stays null unless it is set, for example by an object
 * initializer.
 */
using QuavilorAnalyticsCommon.Domain.Base;

namespace QuavilorAnalyticsCommon.Domain.Entities.CommunicationResponse
{
    public class SuccessCommunicationResponse : BaseCommunicationResponse
    {
        public SuccessCommunicationResponse()
        {
            Status = SAStatusCodes.SUCCESS;
        }
    }
}
