namespace QuavilorAnalyticsCommon.Domain.Messages
{
    /// <summary>
    /// The request a message carries: UNSPECIFIED, or one for each LogTypes member.
    /// </summary>
    public enum MessageType
    {
        UNSPECIFIED,
        EVENT,
        USERS_PERMISSIONS,
        GLOBAL_USER_PERMISSION,
        LOGGING_EXCEPTION,
        RETRIVE_USER_GLOBAL_PERMISSION,
        VERIFICATION_LOG,
        SETTINGS_LOG
    }
}
