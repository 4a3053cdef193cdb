/*
 * Tests the message plumbing without a working service. A null log must be refused with FAIL and
 * INVALID_PARAMETER. MessageManager must map each log type to its request class, and
 * ResponseMessageManager must parse JSON replies. With no reachable service, every call must get
 * an error status or false.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using MimeLin.Infrastructure.Managers;
using QuavilorAnalyticsCommon.Domain.Base;
using QuavilorAnalyticsCommon.Domain.Entities;
using QuavilorAnalyticsCommon.Domain.Entities.CommunicationResponse;
using QuavilorAnalyticsCommon.Domain.Messages;
using QuavilorService;
using Xunit;

namespace MimeLin.Tests
{
    public class LogTests
    {
        /// <summary>
        /// A minimal log whose LogType the test chooses, so every mapping case can be built,
        /// including undefined values.
        /// </summary>
        class AnyLog : BaseLog
        {
            public AnyLog(LogTypes logType) : base(logType)
            {
            }
        }

        [Fact]
        public async Task NullLogAnswersInvalidParameter()
        {
            QuavilorAnalytics.Initialize(new QuavilorAnalyticsConfig("UA-1", "STORE_PRODUCT_ID_1"));

            // The type argument is explicit because null alone gives the compiler nothing to infer
            // T from.
            var response = await QuavilorAnalytics.Instance.LogAsync<SettingsLog>(null);

            Assert.Equal(SAStatusCodes.FAIL, response.Status);
            Assert.Equal(SDKLogMessage.INVALID_PARAMETER, response.Message);
        }

        [Fact]
        public void MessageManagerPicksTheRequestByLogType()
        {
            // Each case gives a log type and the expected request class and MessageType.
            // (LogTypes)99 matches no member and must fall back to a plain BaseMessage with
            // UNSPECIFIED.
            var cases = new (LogTypes, Type, MessageType)[]
            {
                (LogTypes.EVENT, typeof(EventRequest), MessageType.EVENT),
                (LogTypes.USERS_PERMISSIONS, typeof(UserPermissionRequest), MessageType.USERS_PERMISSIONS),
                (LogTypes.GLOBAL_USER_PERMISSION, typeof(GlobalUserPermissionDataRequest), MessageType.GLOBAL_USER_PERMISSION),
                (LogTypes.LOGGING_EXCEPTION, typeof(ExceptionRequest), MessageType.LOGGING_EXCEPTION),
                (LogTypes.RETRIVE_USER_GLOBAL_PERMISSION, typeof(RetriveGlobalUserPermissionRequest), MessageType.RETRIVE_USER_GLOBAL_PERMISSION),
                (LogTypes.VERIFICATION_LOG, typeof(VerificationLogRequest), MessageType.VERIFICATION_LOG),
                (LogTypes.SETTINGS_LOG, typeof(SettingsLogRequest), MessageType.SETTINGS_LOG),
                ((LogTypes)99, typeof(BaseMessage), MessageType.UNSPECIFIED),
            };
            foreach (var (logType, requestType, messageType) in cases)
            {
                var log = new AnyLog(logType);
                var message = new MessageManager().Build(log);
                Assert.IsType(requestType, message);
                Assert.Equal(messageType, message.MessageType);
                // Same checks that the log is wrapped by reference, not copied.
                Assert.Same(log, message.Log);
            }
        }

        [Fact]
        public void ResponseMessageManagerReadsPermissionAndPlainReplies()
        {
            var manager = new ResponseMessageManager();

            var permission = manager.GetResponseMessage(MessageType.RETRIVE_USER_GLOBAL_PERMISSION,
                "{\"Message\":\"ok\",\"Status\":0,\"Data\":{\"Agreed\":true,\"Date\":\"2026-01-02T03:04:05Z\"}}");
            var data = Assert.IsType<DataCommunicationResponse>(permission);
            Assert.Equal(SAStatusCodes.SUCCESS, data.Status);
            Assert.Equal("ok", data.Message);
            Assert.True(data.Data.Agreed);
            // The date string ends in Z, so the expected value is 03:04:05 UTC, and the parsed
            // date is converted to UTC before comparing.
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc), data.Data.Date.ToUniversalTime());

            // Other message types yield a plain response; Status 1 maps to FAIL, and Message is
            // passed through as is.
            var plain = manager.GetResponseMessage(MessageType.VERIFICATION_LOG, "{\"Message\":\"True\",\"Status\":1}");
            Assert.Equal(SAStatusCodes.FAIL, plain.Status);
            Assert.Equal("True", plain.Message);
        }

        [Fact]
        public async Task WithoutServiceCallsAnswerErrorsAndFalse()
        {
            QuavilorAnalytics.Initialize(new QuavilorAnalyticsConfig("UA-1", "STORE_PRODUCT_ID_1"));
            var analytics = QuavilorAnalytics.Instance;
            // Binding port 0 and stopping at once yields a port that was free a moment ago, so
            // nothing should accept connections there.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // First no port registered, then a port with nothing listening.
            foreach (var hosts in new[] { null, "127.0.0.1 " + closedPort + " #Quavilor Analytics" })
            {
                // The first round has no hosts file; the second writes a line in the same format
                // the stub registers.
                File.Delete(AnalyticsServiceStub.HostFile);
                if (hosts != null)
                {
                    File.WriteAllText(AnalyticsServiceStub.HostFile, hosts);
                }

                var set = await analytics.SetGlobalPermissionAsync(true);
                // Both failure paths give the same answers. Setting reports LOG_FILE_BROKEN and
                // reading reports FAIL, both with "Not connected to socket.", and the yes/no
                // queries answer false.
                Assert.Equal(SAStatusCodes.LOG_FILE_BROKEN, set.Status);
                Assert.Equal("Not connected to socket.", set.Message);
                var get = await analytics.GetGlobalPermissionAsync();
                Assert.Equal(SAStatusCodes.FAIL, get.Status);
                Assert.Equal("Not connected to socket.", get.Message);
                Assert.False(await analytics.GetSAUserAgreeStatusAsync());
                Assert.False(await analytics.DoesSAAvailableAsync());
                Assert.False(await analytics.DoesNeedAdvertiseAsync());
            }
            // Removes the file so later tests start without a stale port.
            File.Delete(AnalyticsServiceStub.HostFile);
        }
    }
}
