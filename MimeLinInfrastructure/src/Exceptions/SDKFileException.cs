/*
 * An exception whose parameterless form uses the shared message for a failure while creating the
 * log file.
 */
using System;
using QuavilorAnalyticsCommon.Domain.Base;

namespace MimeLin.Infrastructure.Exceptions
{
    public class SDKFileException : Exception
    {
        public SDKFileException() : base(SDKLogMessage.SOME_PROBLEM_WHILE_CREATING_LOG_FILE)
        {
        }

        public SDKFileException(string message) : base(message)
        {
        }
    }
}
