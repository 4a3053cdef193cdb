/*
 * Response status codes; SUCCESS is 0, the default of an unset Status.
 */
namespace QuavilorAnalyticsCommon.Domain.Base
{
    public enum SAStatusCodes
    {
        SUCCESS,
        FAIL,
        UNSUPPORTED_OS,
        LOG_FILE_BROKEN,
        SERVICE_UNAVAILABLE
    }
}
