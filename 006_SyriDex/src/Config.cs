/*
 * Provides one shared Config instance. The server-based addresses are rebuilt from the current
 * endpoint setting on every read, so changing that setting changes them with no restart. The keys
 * are init-only: they can be set only in an object initializer, and Instance is created without
 * one.
 */
using LorveRix.Helpers;
using Sytavan.Edu.Models;

namespace SyriDex
{
    /// <summary>
    /// Addresses and keys the app reads. The platform addresses follow the endpoint configuration
    /// the user settings hold (set on the settings page); help and legal links are fixed. The keys
    /// belong to the deployment and are left empty here, to be configured.
    /// </summary>
    public class Config
    {
        public static Config Instance { get; } = new Config();

        /// <summary>
        /// This is recomputed on each access rather than cached. Every server-relative URL below
        /// depends on it.
        /// </summary>
        public string ServerUrl => EndpointConfiguration.GetBaseUrl(LocalUserSettings.Instance.EndpointConfiguration);

        /// <summary>
        /// The init accessors allow assignment only during construction, so these values cannot
        /// change after the object exists.
        /// </summary>
        public string ClientId { get; init; } = string.Empty;
        public string ClientSecret { get; init; } = string.Empty;
        public string CmsKey { get; init; } = string.Empty;
        public string BugsnagApiKey { get; init; } = string.Empty;
        public string AnalyticsApiKey { get; init; } = string.Empty;

        /// <summary>
        /// Each path is appended directly to ServerUrl. Example: a base of B gives B +
        /// "/auth/clever".
        /// </summary>
        public string CleverSignInUrl => ServerUrl + "/auth/clever";
        public string PlatformUserSettingsUrl => ServerUrl + "/settings";
        public string ForgotPasswordUrl => ServerUrl + "/password/forgot";
        public string ClassManagementUrl => ServerUrl + "/classes";
        public string OldClassOrFamilyManagementUrl => ServerUrl + "/account/classes";
        public string CreateClassUrl => ServerUrl + "/classes/new";
        /// <summary>
        /// Unlike the other paths, this one ends with a slash, so a caller appending a key gets a
        /// separate path segment.
        /// </summary>
        public string AppConfigUrl => ServerUrl + "/api/v1/config/";

        /// <summary>
        /// These legal addresses do not follow the endpoint setting; they are the same for every
        /// configuration.
        /// </summary>
        public string PlatformTermsOfUseUrl => "https://vendor.example/pages/terms-of-use";
        public string PlatformPrivacyPolicyUrl => "https://vendor.example/pages/privacy";
        public string PlatformEduPrivacyPolicyUrl => "https://edu.vendor.example/child-policy";

        public string ConnectionHelpUrl => "https://support.example/article/connection-help";
        public string DeviceCompatibilityUrl => "https://support.example/article/device-compatibility";
        public string RVRWarningLearnMoreUrl => "https://support.example/article/rvr-warnings";
        public string TemperatureWarningLearnMore => "https://support.example/article/temperature-warnings";
        public string PremiumContentLearnMoreUrl => "https://support.example/article/premium-content";
        public string OnboardingHelpUrl => "https://support.example/article/getting-started";
        public string ClassManagementLearnMoreUrl => "https://support.example/article/class-management";
        public string ChildManagementLearnMoreUrl => "https://support.edu-robots.example/article/parents-create-accounts-for-your-children";

        /// <summary>
        /// A method rather than a property, but it returns a fixed address just as the properties
        /// do.
        /// </summary>
        public string GetJavascriptWikiUrl() => "https://support.example/article/javascript";
    }
}
