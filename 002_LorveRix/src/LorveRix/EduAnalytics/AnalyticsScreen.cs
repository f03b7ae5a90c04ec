/*
 * Carries one named screen view with optional string properties.
 */
using System.Collections.Generic;

namespace LorveRix.EduAnalytics
{
    public class AnalyticsScreen
    {
        public string ScreenName { get; set; }
        public Dictionary<string, string> Properties { get; set; }
    }
}
