namespace QuavilorAnalyticsCommon.Domain.Base
{
    /// <summary>
    /// How the application's unique identifier is generated.
    /// </summary>
    public enum AppUIDGenerationTypes
    {
        MICROSOFT_UUID
    }
}
