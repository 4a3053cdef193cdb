using QuavilorAnalyticsCommon.Domain.Base;
using QuavilorAnalyticsCommon.Domain.Entities;
using QuavilorAnalyticsCommon.Domain.Entities.CommunicationResponse;
using static QuavilorAnalyticsCommon.Domain.Entities.CommunicationResponse.DataCommunicationResponse;
using System.Collections.Generic;
using System;
namespace MimeLin {
    /// <summary>
    /// Class QuavilorAnalytics. It uses singleton pattern.
    /// This class is used to send a log to SA ecosystem to monitor user activity.
    /// </summary>
    /// <seealso cref="MimeLin.BaseCommunication{MimeLin.QuavilorAnalytics}" />
    public sealed class QuavilorAnalytics : BaseCommunication<QuavilorAnalytics>
    {
        public QuavilorAnalytics(QuavilorAnalyticsConfig config) : base(config)
        {
        }
        
        /// <summary>
        /// Initializes the SDK.
        /// </summary>
        /// <param name="config">QuavilorAnalytics configuration.</param>
        /// <returns>BaseCommunicationResponse.</returns>
        public static BaseCommunicationResponse Initialize(QuavilorAnalyticsConfig config)
        {
            // A second Initialize keeps the existing instance and socket and swaps only the
            // configuration, so later logs pick up the new ApplicationCommon.
            if (instance == null)
            {
                instance = new QuavilorAnalytics(config);
            } else
            {
                instance.configuration = config;
            }

            return new SuccessCommunicationResponse();
        }

        /// <summary>
        /// Sets the global permission asynchronously.
        /// </summary>
        /// <param name="authorized">if set to <c>true</c> [authorized].</param>
        /// <returns>Task&lt;BaseCommunicationResponse&gt;.</returns>
        public async System.Threading.Tasks.Task<BaseCommunicationResponse> SetGlobalPermissionAsync(bool authorized)
        {
            // Only the two listed store IDs may set the global permission; any other app gets
            // UNSUPPORTED_OS without sending anything.
            if (configuration.ApplicationCommon.MicrosoftStoreId == "STORE_PRODUCT_ID_1" || configuration.ApplicationCommon.MicrosoftStoreId == "STORE_PRODUCT_ID_2")
            {
                var request = new GlobalUserPermissionData();
                request.SetAgreed(authorized).SetDate(DateTime.UtcNow);
                return await this.LogAsync(request);
            }
            return new ErrorCommunicationResponse(SAStatusCodes.UNSUPPORTED_OS, "This method can't be used by this app");
        }
        /// <summary>
        /// Gets the global permission asynchronously.
        /// </summary>
        /// <returns>Task&lt;DataCommunicationResponse&gt;.</returns>
        [System.Obsolete]
        public async System.Threading.Tasks.Task<DataCommunicationResponse> GetGlobalPermissionAsync()
        {
            var request = new RetriveGlobalUserPermission();
            var response = await this.LogAsync(request);
            DataCommunicationResponse dataCommunicationResponse = null;
            // Any error response is reported as "Not connected to socket." with FAIL, whatever the
            // original error message was.
            if (response.GetType() == typeof(ErrorCommunicationResponse))
            {
                dataCommunicationResponse = new DataCommunicationResponse("Not connected to socket.", SAStatusCodes.FAIL);
            } else
            {
                // Any other response type that is not a DataCommunicationResponse yields null
                // here, which GetSAUserAgreeStatusAsync then dereferences.
                dataCommunicationResponse = response as DataCommunicationResponse;
            }

            return dataCommunicationResponse;
        }
        /// <summary>
        /// Does the need advertise asynchronously.
        /// </summary>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        public async System.Threading.Tasks.Task<bool> DoesNeedAdvertiseAsync()
        {
            return await createVerificationLog(needVerificationPopUpCounter: true);
        }
        /// <summary>
        /// Does the need show hyperlink asynchronously.
        /// </summary>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        public async System.Threading.Tasks.Task<bool> DoesNeedShowHyperlinkAsync()
        {
            // Sends the same log as DoesSAAvailableAsync, so both always give the same answer.
            return await createVerificationLog(needVerificationPopUpCounter: false);
        }
        /// <summary>
        /// Does the sa available asynchronously.
        /// </summary>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        public async System.Threading.Tasks.Task<bool> DoesSAAvailableAsync()
        {
            return await createVerificationLog(needVerificationPopUpCounter: false);
        }

        /// <summary>
        /// The flag selects whether the service checks the pop-up counter; DoesNeedAdvertiseAsync
        /// alone sets it.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> createVerificationLog(bool needVerificationPopUpCounter)
        {
            var verificationLog = new VerificationLog();
            verificationLog.SetVerificationOfPopUpCounter(needVerificationPopUpCounter);
            return await sendVerificationLog(verificationLog);
        }

        private async System.Threading.Tasks.Task<bool> sendVerificationLog(VerificationLog verificationLog)
        {
            // Application data is attached here as well as in Log, which sets it again from the
            // same configuration before sending.
            verificationLog.SetApplicationData(configuration.ApplicationCommon);
            var response = await this.LogAsync(verificationLog);
            //Garantee communication response message is value "True" and status is SUCCESS.
            if (response.Message == "True" && response.Status == SAStatusCodes.SUCCESS || response.Message == "IsGBE false." && response.Status == SAStatusCodes.SUCCESS)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gets the sa user agree status asynchronously.
        /// </summary>
        /// <returns>Task&lt;System.Boolean&gt;.</returns>
        public async System.Threading.Tasks.Task<bool> GetSAUserAgreeStatusAsync()
        {
            var response = await GetGlobalPermissionAsync();
            // A missing Data, or Agreed false or null, counts as not agreed.
            if (response.Data != null && response.Data.Agreed == true)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Registers the setting pref asynchronously.
        /// Monitors the current state of the Settings preference.
        /// </summary>
        /// <param name="config">The configuration.</param>
        public async System.Threading.Tasks.Task RegisterSettingPrefAsync(Dictionary<string, string> config)
        {
            // The dictionary is passed as it stands; a null or empty one is sent without a check
            // here.
            var settingsLog = new QuavilorAnalyticsCommon.Domain.Entities.SettingsLog();
            settingsLog.Data = config;
            await this.LogAsync(settingsLog);
        }
        /// <summary>
        /// Registers the setting pref.
        /// </summary>
        /// <param name="config">The configuration.</param>
        public void RegisterSettingPref(Dictionary<string, string> config)
        {
            var settingsLog = new QuavilorAnalyticsCommon.Domain.Entities.SettingsLog();
            settingsLog.Data = config;
            // The response is discarded, so a failed send is not visible to the caller.
            this.Log(settingsLog);
        }
    }
}
