using System;
using QuavilorAnalyticsCommon.Domain.Base;

namespace MimeLin.Base {
    /// <summary>
    /// Holds the application data attached to every log; subclasses can replace ApplicationCommon
    /// but not DeviceId or AUID.
    /// </summary>
    public class ConfigBase
    {
        /// <summary>
        /// Gets the device identifier.
        /// </summary>
        /// <value>The device identifier.</value>
        public string DeviceId { get; private set; }
        /// <summary>
        /// Gets the AUID.
        /// </summary>
        /// <value>The AUID.</value>
        public AppUIDGenerationTypes AUID { get; private set; } = AppUIDGenerationTypes.MICROSOFT_UUID;
        public ApplicationData ApplicationCommon { get; protected set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigBase" /> class.
        /// </summary>
        /// <param name="trackingId">The tracking identifier.</param>
        /// <param name="productIdOnMicrosoftStoreId">The product identifier on microsoft store identifier.</param>
        /// <exception cref="System.ArgumentException">productIdOnMicrosoftStoreId can't be null or empty. - productIdOnMicrosoftStoreId</exception>
        public ConfigBase(string trackingId, string productIdOnMicrosoftStoreId)
        {
            // Only the store ID is checked here; the tracking ID check is left to subclasses such
            // as QuavilorAnalyticsConfig.
            if (String.IsNullOrEmpty(productIdOnMicrosoftStoreId))
            {
                throw new ArgumentException("productIdOnMicrosoftStoreId can't be null or empty.", "productIdOnMicrosoftStoreId");
            }

            // DeviceId is never assigned before this line, so ApplicationData always receives null
            // for it, and AUID is always MICROSOFT_UUID.
            ApplicationCommon = new ApplicationData(trackingId, DeviceId, AUID, productIdOnMicrosoftStoreId);
            
        }
    }
}
