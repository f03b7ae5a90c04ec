/*
 * Defines string keys whose values are spelled exactly like their field names, for example
 * USER_TOKEN holds "USER_TOKEN". They are readonly instance fields, not const or static, so
 * callers must create a Constants object to read a key.
 */
using LorveRix.Helpers;

namespace LorveRix.Helpers
{
    /// <summary>
    /// Renaming a field does not change its stored key. Editing a string value does change it, and
    /// anything already stored under the old key will no longer be found.
    /// </summary>
    public class Constants
    {
        public readonly string USER_TOKEN = "USER_TOKEN";

        public readonly string USER_PROFILE_TYPE = "USER_PROFILE_TYPE";
        public readonly string USER_TYPE = "USER_TYPE";
        public readonly string USER_ROBOT_COLOR = "USER_ROBOT_COLOR";
        public readonly string USER_ROBOT_COLOR_BRIGHTNESS = "USER_ROBOT_COLOR_BRIGHTNESS";
        public readonly string ROBOT_TYPE = "ROBOT_TYPE";
        public readonly string USER_SPEED = "USER_SPEED";
        public readonly string USER_SPEAKER_VOLUME = "USER_SPEAKER_VOLUME";
        public readonly string USER_TERMS_OF_USER = "USER_TERMS_OF_USER";
        public readonly string CLASSCODE = "CLASSCODE";
        public readonly string ANALYTICS_USER = "ANALYTICS_USER";
        public readonly string LAST_PLATFORM_REFRESH = "LAST_PLATFORM_REFRESH";
        public readonly string LAST_MY_PROGRAMS_REFRESH = "LAST_MY_PROGRAMS_REFRESH";
        public readonly string GETTING_STARTED_ENABLE = "GETTING_STARTED_ENABLE";
        public readonly string ENDPOINT_CONFIGURATION = "ENDPOINT_CONFIGURATION";
        public readonly string ROBOT_DISPLAY_LINKED = "ROBOT_DISPLAY_LINKED";
        public readonly string ROBOT_DISPLAY_IMAGE = "ROBOT_DISPLAY_IMAGE";
        public readonly string PREFERRED_LANGUAGE = "PREFERRED_LANGUAGE";
        /// <summary>
        /// A new key should follow the same pattern, with the value equal to the field name.
        /// </summary>
        public readonly string SYTAVAN_BOT_CONFIG = "SYTAVAN_BOT_CONFIG";
    }
}
