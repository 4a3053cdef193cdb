/*
 * Checks the configuration. Empty tracking or store ids must throw at construction. Initialize on
 * a configured singleton must keep the same Instance but swap its configuration. The settings
 * preference and its send time must persist in the per-user configuration file.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Threading.Tasks;
using MimeLin.Infrastructure;
using QuavilorAnalyticsCommon.Domain.Base;
using QuavilorAnalyticsCommon.Domain.Entities;
using Xunit;

namespace MimeLin.Tests
{
    public class ConfigTests
    {
        [Fact]
        public async Task EmptyIdsThrowAndASecondInitializeSwapsTheConfiguration()
        {
            Assert.Throws<ArgumentException>(() => new QuavilorAnalyticsConfig("UA-1", ""));
            Assert.Throws<ArgumentException>(() => new QuavilorAnalyticsConfig("", "STORE_PRODUCT_ID_1"));

            QuavilorAnalytics.Initialize(new QuavilorAnalyticsConfig("UA-1", "OTHER_STORE"));
            var first = QuavilorAnalytics.Instance;
            // With OTHER_STORE, SetGlobalPermissionAsync must answer UNSUPPORTED_OS.
            Assert.Equal(SAStatusCodes.UNSUPPORTED_OS, (await first.SetGlobalPermissionAsync(true)).Status);

            QuavilorAnalytics.Initialize(new QuavilorAnalyticsConfig("UA-1", "STORE_PRODUCT_ID_2", "App", "1.0"));
            Assert.Same(first, QuavilorAnalytics.Instance);
            // Same object, new store id: the earlier reference now sees STORE_PRODUCT_ID_2, so the
            // status changes.
            Assert.NotEqual(SAStatusCodes.UNSUPPORTED_OS, (await first.SetGlobalPermissionAsync(true)).Status);
        }

        [Fact]
        public void SettingsPreferenceIsSavedAndReadBack()
        {
            var preference = new SettingsLog();
            preference.Data = new Dictionary<string, string> { { "theme", "dark" } };
            Config.SETTINGS_PREFERENCE = preference;
            Config.SETTINGS_PREFERENCE_LAST_SENT = 1234;

            Assert.Equal("dark", Config.SETTINGS_PREFERENCE.Data["theme"]);
            Assert.Equal(1234, Config.SETTINGS_PREFERENCE_LAST_SENT);
            // Reads the saved file itself to prove the values were written, not only held in
            // memory.
            var saved = File.ReadAllText(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath);
            Assert.Contains("1234", saved);
            Assert.Contains("dark", saved);
        }
    }
}
