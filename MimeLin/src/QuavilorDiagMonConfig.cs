using MimeLin.Base;

namespace MimeLin
{
    /// <summary>
    /// Class QuavilorDiagMonConfig.
    /// Controls the configuration to be used with QuavilorDiagMon.
    /// </summary>
    /// <seealso cref="MimeLin.Base.ConfigBase" />
    public class QuavilorDiagMonConfig : ConfigBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="QuavilorDiagMonConfig" /> class.
        /// </summary>
        /// <param name="trackingId">The tracking identifier.</param>
        /// <param name="productIdOnMicrosoftStoreId">The product identifier on microsoft store identifier.</param>
        public QuavilorDiagMonConfig(string trackingId, string productIdOnMicrosoftStoreId) : base(trackingId, productIdOnMicrosoftStoreId)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QuavilorDiagMonConfig" /> class.
        /// </summary>
        /// <param name="trackingId">The tracking identifier.</param>
        /// <param name="productIdOnMicrosoftStoreId">The product identifier on microsoft store identifier.</param>
        /// <param name="packageName">Name of the package. e.g. QuavilorDiagMon.</param>
        /// <param name="appVersion">The app version. e.g. 1.0.0.54</param>
        public QuavilorDiagMonConfig(string trackingId, string productIdOnMicrosoftStoreId, string packageName, string appVersion) : this(trackingId, productIdOnMicrosoftStoreId)
        {
            // These overwrite the ApplicationData built by the base constructor; null values are
            // kept without a check.
            ApplicationCommon.AppPackageName = packageName;
            ApplicationCommon.AppVersion = appVersion;
        }
    }
}
