/*
 * Declares a class with no members, so its instances carry no data.
 */
namespace QuavilorAnalyticsCommon.Domain.Serializables
{
    public class ApplicationDataLogSerializable
    {
    }
}
