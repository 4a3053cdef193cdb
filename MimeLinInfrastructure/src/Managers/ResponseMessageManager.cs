/*
 * Turns a raw JSON reply into a response object. The AutoMapper configuration is built once per
 * instance in the constructor, with maps from each serializable shape to its domain type. Only
 * replies to RETRIVE_USER_GLOBAL_PERMISSION go through the serializable type and the mapper to
 * produce a DataCommunicationResponse. Every other message type is deserialized straight into
 * BaseCommunicationResponse.
 */
using AutoMapper;
using Newtonsoft.Json;
using QuavilorAnalyticsCommon.Domain.Base;
using QuavilorAnalyticsCommon.Domain.Entities.CommunicationResponse;
using QuavilorAnalyticsCommon.Domain.Messages;
using QuavilorAnalyticsCommon.Domain.Serializables;

namespace MimeLin.Infrastructure.Managers
{
    public class ResponseMessageManager
    {
        private readonly IMapper mapper;

        public ResponseMessageManager()
        {
            var config = new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<RetriveGlobalUserPermissionSerializable, DataCommunicationResponse>();
                cfg.CreateMap<BaseCommunicationResponseSerializable, BaseCommunicationResponse>();
                cfg.CreateMap<GlobalUserPermissionSerializable, QuavilorAnalyticsCommon.Domain.Entities.GlobalUserPermissionData>();
                cfg.CreateMap<DeviceCommonInfoSerializable, DeviceCommonInfo>();
                cfg.CreateMap<ApplicationDataLogSerializable, ApplicationData>();
                cfg.CreateMap<BaseLogSerializable, BaseLog>();
            });
            mapper = config.CreateMapper();
        }

        public BaseCommunicationResponse GetResponseMessage(MessageType messageType, string dataToMap)
        {
            BaseCommunicationResponse response = null;
            if (messageType == MessageType.RETRIVE_USER_GLOBAL_PERMISSION)
            {
                // This takes two steps: Newtonsoft fills the serializable form, then the mapper
                // copies it into a DataCommunicationResponse using the maps registered in the
                // constructor.
                RetriveGlobalUserPermissionSerializable communicationResponse = JsonConvert.DeserializeObject<RetriveGlobalUserPermissionSerializable>(dataToMap);
                response = mapper.Map<DataCommunicationResponse>(communicationResponse);
            }
            else
                response = JsonConvert.DeserializeObject<BaseCommunicationResponse>(dataToMap);
            return response;
        }
    }
}
