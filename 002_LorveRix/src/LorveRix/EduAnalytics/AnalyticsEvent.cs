/*
 * Carries one named analytics event with optional string properties.
 */
using System.Collections.Generic;

namespace LorveRix.EduAnalytics
{
    public class AnalyticsEvent
    {
        public string EventName { get; set; }
        public Dictionary<string, string> Properties { get; set; }
    }
}
