using QuavilorAnalyticsCommon.Domain.Base;
using QuavilorAnalyticsCommon.Domain.Entities;
using System;
using MimeLin.Infrastructure.Communication;
using MimeLin.Base;
using MimeLin.Infrastructure.Managers;
using MimeLin.Domain.Managers;
using static QuavilorAnalyticsCommon.Domain.Entities.ExceptionLog;
using QuavilorAnalyticsCommon.Domain.Entities.CommunicationResponse;

namespace MimeLin {
    /// <summary>
    /// Singleton that sends exception reports through SocketClient; Initialize must be called
    /// before Instance.
    /// </summary>
    public sealed class QuavilorDiagMon : BaseCommunication<QuavilorDiagMon>
    {
        /// <summary>
        /// Unlike QuavilorAnalyticsConfig, QuavilorDiagMonConfig does not check the tracking ID, so
        /// an empty one reaches here.
        /// </summary>
        public QuavilorDiagMon(QuavilorDiagMonConfig config) : base(config)
        {
        }

        public static BaseCommunicationResponse Initialize(QuavilorDiagMonConfig config)
        {
            if (instance == null)
            {
                // A repeat call keeps the existing instance and replaces only its configuration.
                instance = new QuavilorDiagMon(config);
            }
            else
            {
                instance.configuration = config;
            }

            return new SuccessCommunicationResponse();
        }

        /// <summary>
        /// Logs the exception.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="eventType">Type of the event.</param>
        /// <returns><see cref="BaseCommunicationResponse"/></returns>
        [System.Obsolete]
        public BaseCommunicationResponse LogException(Exception exception, EventTypes eventType)
        {
            var exceptionLog = new ExceptionLog();

            // A null exception throws a NullReferenceException here, before anything is sent. The
            // payload is "message - stacktrace", and a null StackTrace adds nothing after the
            // dash.
            var stacktracePayload = exception.Message + " - " + exception.StackTrace;
            exceptionLog.SetStackTraceData(stacktracePayload);
            exceptionLog.SetEventType(eventType);

            return Log(exceptionLog);
        }

        /// <summary>
        /// Logs the exception.
        /// </summary>
        /// <param name="processName">Name of the process.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="eventType">Type of the event.</param>
        /// <returns><see cref="BaseCommunicationResponse"/></returns>
        [System.Obsolete]
        public BaseCommunicationResponse LogException(string processName, Exception exception, EventTypes eventType)
        {
            var exceptionLog = new ExceptionLog();

            // Example: process "Svc" with message "Boom" gives "[Svc] - Boom " followed by the
            // stack trace; a null process name leaves "[]".
            var stacktracePayload = "[" + processName + "] - " + exception.Message + " " + exception.StackTrace;
            exceptionLog.SetStackTraceData(stacktracePayload);
            exceptionLog.SetEventType(eventType);

            return Log(exceptionLog);
        }

        /// <summary>
        /// Logs the exception asynchronously.
        /// </summary>
        /// <param name="exception">The exception.</param>
        /// <param name="eventType">Type of the event.</param>
        /// <returns><see cref="System.Threading.Tasks.Task{BaseCommunicationResponse}"/></returns>
        public async System.Threading.Tasks.Task<BaseCommunicationResponse> LogExceptionAsync(Exception exception, EventTypes eventType)
        {
            // Runs the synchronous overload on the thread pool; its exceptions surface when the
            // task is awaited.
            return await System.Threading.Tasks.Task.Run(() => LogException(exception, eventType));
        }

        /// <summary>
        /// Logs the exception asynchronously.
        /// </summary>
        /// <param name="processName">Name of the process.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="eventType">Type of the event.</param>
        /// <returns><see cref="System.Threading.Tasks.Task{BaseCommunicationResponse}"/></returns>
        public async System.Threading.Tasks.Task<BaseCommunicationResponse> LogExceptionAsync(string processName, Exception exception, EventTypes eventType)
        {
            return await System.Threading.Tasks.Task.Run(() => LogException(processName, exception, eventType));
        }
    }
}
