/*
 * A SETTINGS_LOG whose Data holds settings as key-value strings, for example theme=dark; Data is
 * null until it is assigned.
 */
using System.Collections.Generic;
using QuavilorAnalyticsCommon.Domain.Base;

namespace QuavilorAnalyticsCommon.Domain.Entities
{
    /// <summary>
    /// The app's settings preference.
    /// </summary>
    public class SettingsLog : BaseLog
    {
        public Dictionary<string, string> Data { get; set; }

        public SettingsLog() : base(LogTypes.SETTINGS_LOG)
        {
        }
    }
}
