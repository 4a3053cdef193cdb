/*
 * An exception report with log type LOGGING_EXCEPTION, filled through its setters after
 * construction. Until then StackTraceData is null and EventType is HANDLED, the enum's first
 * member.
 */
using QuavilorAnalyticsCommon.Domain.Base;

namespace QuavilorAnalyticsCommon.Domain.Entities
{
    /// <summary>
    /// An exception report.
    /// </summary>
    public class ExceptionLog : BaseLog
    {
        public enum EventTypes
        {
            HANDLED,
            UNHANDLED
        }

        public string StackTraceData { get; private set; }
        public EventTypes EventType { get; private set; }

        public ExceptionLog() : base(LogTypes.LOGGING_EXCEPTION)
        {
        }

        public void SetStackTraceData(string stackTraceData)
        {
            StackTraceData = stackTraceData;
        }

        public void SetEventType(EventTypes eventType)
        {
            EventType = eventType;
        }
    }
}
