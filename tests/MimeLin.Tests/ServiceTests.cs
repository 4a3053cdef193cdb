/*
 * Runs the SDK against the stub service on a system-chosen port. xUnit builds a new class instance
 * for each test, so each test gets a fresh stub and a re-initialized singleton, and Dispose stops
 * the stub. Tests read the Log object of the last JSON message the stub received.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using QuavilorAnalyticsCommon.Domain.Base;
using QuavilorAnalyticsCommon.Domain.Entities;
using QuavilorService;
using Xunit;

namespace MimeLin.Tests
{
    /// <summary>
    /// The jobs that talk to the service, against the stand-in started on a free port.
    /// </summary>
    public class ServiceTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system pick a free port; Start writes that port to the hosts file the
        /// SDK reads.
        /// </summary>
        private readonly AnalyticsServiceStub service = new AnalyticsServiceStub(0);
        private readonly QuavilorAnalytics analytics;

        public ServiceTests()
        {
            service.Start();
            // Runs after Start so every test begins with STORE_PRODUCT_ID_1, whatever an earlier
            // test set.
            QuavilorAnalytics.Initialize(new QuavilorAnalyticsConfig("UA-1", "STORE_PRODUCT_ID_1"));
            analytics = QuavilorAnalytics.Instance;
        }

        public void Dispose()
        {
            service.Stop();
        }

        private JObject lastLog()
        {
            // Takes the most recent message; Last throws if nothing has been received yet.
            return (JObject)JObject.Parse(service.Received.Last())["Log"];
        }

        [Fact]
        public async Task SetGlobalPermissionReachesTheServiceOnlyForListedStores()
        {
            QuavilorAnalytics.Initialize(new QuavilorAnalyticsConfig("UA-1", "OTHER_STORE"));
            Assert.Equal(SAStatusCodes.UNSUPPORTED_OS, (await analytics.SetGlobalPermissionAsync(true)).Status);
            // The store check happens before sending, so with OTHER_STORE nothing reaches the
            // stub.
            Assert.Empty(service.Received);

            QuavilorAnalytics.Initialize(new QuavilorAnalyticsConfig("UA-1", "STORE_PRODUCT_ID_1"));
            Assert.Equal(SAStatusCodes.SUCCESS, (await analytics.SetGlobalPermissionAsync(true)).Status);
            Assert.True((bool)lastLog()["Agreed"]);
            Assert.Equal("STORE_PRODUCT_ID_1", (string)lastLog()["ApplicationData"]["MicrosoftStoreId"]);

            // An instance built directly logs with its own configuration.
            await new QuavilorAnalytics(new QuavilorAnalyticsConfig("UA-2", "STORE_PRODUCT_ID_2")).SetGlobalPermissionAsync(true);
            // The directly built instance sent STORE_PRODUCT_ID_2 although the singleton holds
            // STORE_PRODUCT_ID_1.
            Assert.Equal("STORE_PRODUCT_ID_2", (string)lastLog()["ApplicationData"]["MicrosoftStoreId"]);
        }

        [Fact]
        public async Task GlobalPermissionIsReadBackAsSet()
        {
            // Before any set, the stub holds no permission, so Data comes back null.
            Assert.Null((await analytics.GetGlobalPermissionAsync()).Data);
            // Setting true and then false checks that the stored value is replaced, not kept from
            // the first set.
            foreach (var agreed in new[] { true, false })
            {
                await analytics.SetGlobalPermissionAsync(agreed);
                var response = await analytics.GetGlobalPermissionAsync();
                Assert.Equal(SAStatusCodes.SUCCESS, response.Status);
                Assert.Equal(agreed, response.Data.Agreed);
                Assert.Equal(agreed, await analytics.GetSAUserAgreeStatusAsync());
            }
        }

        [Fact]
        public async Task VerificationAnswersFollowThePermission()
        {
            // The stub answers "False" until an agreement of true is stored.
            Assert.False(await analytics.DoesSAAvailableAsync());
            await analytics.SetGlobalPermissionAsync(true);
            Assert.True(await analytics.DoesSAAvailableAsync());
            // DoesSAAvailableAsync sends VerificationOfPopUpCounter false, and
            // DoesNeedAdvertiseAsync sends true.
            Assert.False((bool)lastLog()["VerificationOfPopUpCounter"]);
            Assert.True(await analytics.DoesNeedAdvertiseAsync());
            Assert.True((bool)lastLog()["VerificationOfPopUpCounter"]);
            Assert.True(await analytics.DoesNeedShowHyperlinkAsync());
        }

        [Fact]
        public async Task SettingsPreferenceReachesTheService()
        {
            analytics.RegisterSettingPref(new Dictionary<string, string> { { "theme", "dark" } });
            // The test expects the synchronous call to have sent its log by the time it returns.
            Assert.Equal("dark", (string)lastLog()["Data"]["theme"]);
            await analytics.RegisterSettingPrefAsync(new Dictionary<string, string> { { "theme", "light" } });
            Assert.Equal("light", (string)lastLog()["Data"]["theme"]);
        }

        [Fact]
        public async Task ExceptionReportsReachTheServiceWithTheirPayloads()
        {
            QuavilorDiagMon.Initialize(new QuavilorDiagMonConfig("UA-1", "STORE_PRODUCT_ID_1", "App", "1.0"));
            Exception caught;
            try
            {
                throw new InvalidOperationException("Boom");
            }
            catch (Exception e)
            {
                caught = e;
            }

            var response = await QuavilorDiagMon.Instance.LogExceptionAsync(caught, ExceptionLog.EventTypes.HANDLED);
            Assert.Equal(SAStatusCodes.SUCCESS, response.Status);
            // Without a name, the trace is message, " - ", stack trace. With a name, "[name] - "
            // comes first, then the message, a space and the trace, as in "[Svc] - Boom " plus the
            // trace.
            Assert.Equal("Boom - " + caught.StackTrace, (string)lastLog()["StackTraceData"]);
            Assert.Equal("App", (string)lastLog()["ApplicationData"]["AppPackageName"]);

            await QuavilorDiagMon.Instance.LogExceptionAsync("Svc", caught, ExceptionLog.EventTypes.HANDLED);
            Assert.Equal("[Svc] - Boom " + caught.StackTrace, (string)lastLog()["StackTraceData"]);

            // Reports sent at once each get their own connection.
            var names = Enumerable.Range(0, 20).Select(i => "P" + i).ToList();
            // Twenty concurrent reports must all succeed within 10 seconds; WaitAsync fails the
            // test with a TimeoutException instead of hanging.
            var responses = await Task.WhenAll(names.Select(name => QuavilorDiagMon.Instance.LogExceptionAsync(name, caught, ExceptionLog.EventTypes.HANDLED))).WaitAsync(TimeSpan.FromSeconds(10));
            Assert.All(responses, r => Assert.Equal(SAStatusCodes.SUCCESS, r.Status));
            // Each bracketed name must appear in some received line, so no report was dropped.
            Assert.All(names, name => Assert.Contains(service.Received, line => line.Contains("[" + name + "]")));
        }
    }
}
