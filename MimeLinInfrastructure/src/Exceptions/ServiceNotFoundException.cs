/*
 * An exception whose parameterless form uses the shared message stating that the application
 * service is not running.
 */
using System;
using QuavilorAnalyticsCommon.Domain.Base;

namespace MimeLin.Infrastructure.Exceptions
{
    public class ServiceNotFoundException : Exception
    {
        public ServiceNotFoundException() : base(SDKLogMessage.APPLICATION_SERVICE_NOT_RUNNING)
        {
        }

        public ServiceNotFoundException(string message) : base(message)
        {
        }
    }
}
