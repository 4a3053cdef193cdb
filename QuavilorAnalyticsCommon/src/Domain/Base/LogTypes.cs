namespace QuavilorAnalyticsCommon.Domain.Base
{
    /// <summary>
    /// The kind of a log; MessageManager picks the request from it.
    /// </summary>
    public enum LogTypes
    {
        EVENT,
        USERS_PERMISSIONS,
        GLOBAL_USER_PERMISSION,
        LOGGING_EXCEPTION,
        RETRIVE_USER_GLOBAL_PERMISSION,
        VERIFICATION_LOG,
        SETTINGS_LOG
    }
}
