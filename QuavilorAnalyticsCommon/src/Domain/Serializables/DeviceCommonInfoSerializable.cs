/*
 * Declares a class with no members; its instances hold nothing.
 */
namespace QuavilorAnalyticsCommon.Domain.Serializables
{
    public class DeviceCommonInfoSerializable
    {
    }
}
