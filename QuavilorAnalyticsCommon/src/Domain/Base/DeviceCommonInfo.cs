/*
 * Declares a class with no members, so instances carry no data.
 */
namespace QuavilorAnalyticsCommon.Domain.Base
{
    public class DeviceCommonInfo
    {
    }
}
