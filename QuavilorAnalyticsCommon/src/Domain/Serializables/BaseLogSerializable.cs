/*
 * Declares a class with no members, so instances carry no data.
 */
namespace QuavilorAnalyticsCommon.Domain.Serializables
{
    public class BaseLogSerializable
    {
    }
}
