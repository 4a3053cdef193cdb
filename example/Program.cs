/*
 * Runs the SDK from the command line. It initializes analytics, sets and reads back the global
 * permission, and asks the yes/no queries. It then sends the key=value settings and saves them for
 * the next run, and reports a caught exception through QuavilorDiagMon. Each call is awaited in
 * turn, and each response is printed as its status and message.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using MimeLin;
using MimeLin.Infrastructure;
using QuavilorAnalyticsCommon.Domain.Base;
using QuavilorAnalyticsCommon.Domain.Entities;

namespace Example
{
    /// <summary>
    /// Does what an app does: dotnet run --project example -- TRACKING_ID STORE_ID yes|no [key=value ...]
    /// </summary>
    class Program
    {
        static async Task Main(string[] args)
        {
            QuavilorAnalytics.Initialize(new QuavilorAnalyticsConfig(args[0], args[1]));
            var analytics = QuavilorAnalytics.Instance;

            // Any argument other than exactly "yes" sets the permission to false, "Yes" included.
            // With fewer than three arguments, indexing args throws.
            print("SetGlobalPermissionAsync", await analytics.SetGlobalPermissionAsync(args[2] == "yes"));
            var permission = await analytics.GetGlobalPermissionAsync();
            print("GetGlobalPermissionAsync", permission);
            // Data is null when no permission is stored, so ?. prints an empty value instead of
            // throwing.
            Console.WriteLine("Agreed read back: " + permission.Data?.Agreed);
            Console.WriteLine("GetSAUserAgreeStatusAsync: " + await analytics.GetSAUserAgreeStatusAsync());
            Console.WriteLine("DoesSAAvailableAsync: " + await analytics.DoesSAAvailableAsync());
            Console.WriteLine("DoesNeedAdvertiseAsync: " + await analytics.DoesNeedAdvertiseAsync());
            Console.WriteLine("DoesNeedShowHyperlinkAsync: " + await analytics.DoesNeedShowHyperlinkAsync());

            var previous = Config.SETTINGS_PREFERENCE;
            // Shows what the previous run saved after its send; on a first run Data is null and
            // "none" is printed.
            Console.WriteLine("Settings kept by the previous run: " + (previous?.Data == null ? "none" : string.Join(", ", previous.Data.Select(p => p.Key + "=" + p.Value))) + ", last sent " + Config.SETTINGS_PREFERENCE_LAST_SENT);
            var settings = new SettingsLog();
            // The limit of 2 keeps any later '=' in the value, so "a=b=c" becomes a → "b=c" and a
            // bare "flag" maps to "". A repeated key makes ToDictionary throw.
            settings.Data = args.Skip(3).Select(a => a.Split('=', 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : "");
            // The log RegisterSettingPrefAsync sends, sent through LogAsync to show the answer.
            print("Settings", await analytics.LogAsync(settings));
            // Saved only after the send, so the next run reads these values.
            Config.SETTINGS_PREFERENCE = settings;
            Config.SETTINGS_PREFERENCE_LAST_SENT = DateTimeOffset.UtcNow.ToUnixTimeSeconds();

            QuavilorDiagMon.Initialize(new QuavilorDiagMonConfig(args[0], args[1]));
            try
            {
                throw new InvalidOperationException("Example failure");
            }
            catch (Exception e)
            {
                print("LogExceptionAsync", await QuavilorDiagMon.Instance.LogExceptionAsync(e, ExceptionLog.EventTypes.HANDLED));
            }
        }

        private static void print(string call, BaseCommunicationResponse response)
        {
            Console.WriteLine(call + ": " + response.Status + " " + response.Message);
        }
    }
}
