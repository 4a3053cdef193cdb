using System;
using MimeLin.Base;

namespace MimeLin {

    /// <summary>
    /// Class QuavilorAnalyticsConfig.
    /// Controls the configuration to be used with QuavilorAnalytics.
    /// </summary>
    /// <seealso cref="MimeLin.Base.ConfigBase" />
    public class QuavilorAnalyticsConfig : ConfigBase
    {   
        /// <summary>
        /// Gets the tracking identifier.
        /// </summary>
        /// <value>The tracking identifier.</value>
        public string TrackingId { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="QuavilorAnalyticsConfig" /> class.
        /// </summary>
        /// <param name="trackingId">The tracking identifier.</param>
        /// <param name="productIdOnMicrosoftStoreId">The product identifier on microsoft store identifier.</param>
        public QuavilorAnalyticsConfig(string trackingId, string productIdOnMicrosoftStoreId) : base(trackingId, productIdOnMicrosoftStoreId)
        {

            // The base constructor runs first, so a null or empty store ID is reported before an
            // empty tracking ID.
            if (String.IsNullOrEmpty(trackingId))
            {
                throw new ArgumentException("TrackingId can't be null or empty.", "trackingId");
            }
            
            // TrackingId is set only after the check passes, so a constructed config never holds
            // an empty value.
            TrackingId = trackingId;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QuavilorAnalyticsConfig" /> class.
        /// </summary>
        /// <param name="trackingId">The tracking identifier.</param>
        /// <param name="productIdOnMicrosoftStoreId">The product identifier on microsoft store identifier.</param>
        /// <param name="packageName">Name of the package. e.g. QuavilorAnalytics.</param>
        /// <param name="appVersion">The app version. e.g. 1.0.0.54</param>
        public QuavilorAnalyticsConfig(string trackingId, string productIdOnMicrosoftStoreId, string packageName, string appVersion) : this(trackingId, productIdOnMicrosoftStoreId)
        {
            // These overwrite fields on the ApplicationData built by the base constructor; null
            // values are stored without a check.
            ApplicationCommon.AppPackageName = packageName;
            ApplicationCommon.AppVersion = appVersion;
        }
    }
}
