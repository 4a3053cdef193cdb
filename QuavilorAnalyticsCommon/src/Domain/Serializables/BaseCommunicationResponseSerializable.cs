/*
 * Declares a class with no members; its instances hold no data.
 */
namespace QuavilorAnalyticsCommon.Domain.Serializables
{
    public class BaseCommunicationResponseSerializable
    {
    }
}
