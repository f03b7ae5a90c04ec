/*
 * Sends analytics events and screen views to an Amplitude-backed service, adding the robot type
 * and network state to every record. A single shared instance builds its Amplitude service lazily,
 * and rebuilds it whenever the stored analytics user id changes. Both Track overloads pass through
 * GetPropertiesWithExtras, and any exception from tracking is logged instead of thrown.
 * SetRobotType changes the "robot" value sent with later records.
 */
using System;
using System.Collections.Generic;
using LorveRix.Helpers;
using Sytavan.Edu.Helper;
using Windows.Security.ExchangeActiveSyncProvisioning;

namespace LorveRix.EduAnalytics
{
    public class AnalyticsService
    {
        // Instance holder for the singleton instance
        private static readonly AnalyticsService _instance = new AnalyticsService();

        /// <summary>
        /// Built lazily for the current analytics user; replaced when that user changes.
        /// </summary>
        private LorveRix.EduAnalytics.AmplitudeService _amplitudeService;

        /// <summary>
        /// Lower-cased into every record as "robot"; null input falls back to "None".
        /// </summary>
        private string mRobotType = "None";

        private AnalyticsService()
        {
        }

        public static AnalyticsService Instance { get => _instance; }

        public void Initialize(string apiKey)
        {
            // Hands the key to AmplitudeService's static setup, separate from the per-user
            // instance that GetService builds.
            LorveRix.EduAnalytics.AmplitudeService.Initialize(apiKey);
        }

        public void Track(AnalyticsEvent analyticsEvent)
        {
            try
            {
                // Errors from building the service or from tracking land in the catch below, so
                // callers never see them.
                GetService().Track(analyticsEvent.EventName, GetPropertiesWithExtras(analyticsEvent.Properties));
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, $"AnalyticsService error track event {analyticsEvent.EventName}");
            }
        }

        public void Track(AnalyticsScreen analyticsScreen)
        {
            try
            {
                GetService().Track(analyticsScreen.ScreenName, GetPropertiesWithExtras(analyticsScreen.Properties));
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e, $"AnalyticsService error track screen {analyticsScreen.ScreenName}");
            }
        }

        public void SetRobotType(string robotType)
        {
            mRobotType = robotType ?? "None";
        }

        private LorveRix.EduAnalytics.AmplitudeService GetService()
        {
            // Compares against the stored analytics user on every call, so a new id from
            // LocalUserSettings.CreateAnalyticsUser makes the next call build a new service seeded
            // with device details.
            if (_amplitudeService == null || !_amplitudeService.IsForUser(LocalUserSettings.Instance.AnlalyticsUser))
            {
                // Pass in device information to seed user profile
                EasClientDeviceInformation easClientDeviceInformation = new EasClientDeviceInformation();
                Dictionary<string, object> deviceProperties = new Dictionary<string, object>();
                deviceProperties.Add("os", easClientDeviceInformation.OperatingSystem);
                deviceProperties.Add("os version", Environment.OSVersion);
                deviceProperties.Add(
                    "device",
                    easClientDeviceInformation.SystemManufacturer + " " +
                    easClientDeviceInformation.SystemProductName + " " +
                    easClientDeviceInformation.FriendlyName);

                _amplitudeService = LorveRix.EduAnalytics.AmplitudeService.InstanceFor(LocalUserSettings.Instance.AnlalyticsUser, deviceProperties);
            }

            return _amplitudeService;
        }

        /// <summary>
        /// Builds the outgoing property bag: "robot" and "online" go in first, then each caller key
        /// and value, both lower-cased. Because caller entries come later, a caller key that
        /// lower-cases to "robot" or "online" replaces the extra, and keys differing only by case
        /// collapse so that the last one wins. Example: robot "Bolt", online, {"Level":"Two"} gives
        /// {"robot":"bolt","online":"true","level":"two"}.
        /// </summary>
        private Dictionary<string, object> GetPropertiesWithExtras(Dictionary<string, string> properties)
        {
            var propertiesOut = new Dictionary<string, object>();

            propertiesOut["robot"] = mRobotType.ToLowerInvariant();
            propertiesOut["online"] = System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() ? "true" : "false";

            if (properties != null)
            {
                foreach (var prop in properties)
                {
                    propertiesOut[prop.Key.ToLowerInvariant()] = prop.Value.ToLowerInvariant();
                }
            }

            return propertiesOut;
        }
    }
}
