/*
 * Persists two settings through the user-scoped application settings and saves to disk on every
 * assignment. SETTINGS_PREFERENCE is stored as a JSON string and deserialized anew on each read,
 * so changes made to a returned object persist only when it is assigned back.
 */
using Newtonsoft.Json;
using QuavilorAnalyticsCommon.Domain.Entities;
using MimeLin.Infrastructure.Properties;

namespace MimeLin.Infrastructure
{
    public static class Config
    {
        public static SettingsLog SETTINGS_PREFERENCE
        {
            get { return JsonConvert.DeserializeObject<SettingsLog>(Properties.Config.Default.SETTINGS_PREFERENCE); }
            set
            {
                Properties.Config.Default.SETTINGS_PREFERENCE = JsonConvert.SerializeObject(value);
                Properties.Config.Default.Save();
            }
        }

        public static long SETTINGS_PREFERENCE_LAST_SENT
        {
            get { return Properties.Config.Default.SETTINGS_PREFERENCE_LAST_SENT; }
            set
            {
                Properties.Config.Default.SETTINGS_PREFERENCE_LAST_SENT = value;
                Properties.Config.Default.Save();
            }
        }
    }
}
