namespace QuavilorAnalyticsCommon.Domain.Base
{
    /// <summary>
    /// Messages shared by the SDK's responses and exceptions.
    /// </summary>
    public static class SDKLogMessage
    {
        public const string INVALID_PARAMETER = "The parameter is invalid.";
        public const string SOME_PROBLEM_WHILE_CREATING_LOG_FILE = "There was a problem while creating the log file.";
        public const string APPLICATION_SERVICE_NOT_RUNNING = "The application service is not running.";
    }
}
