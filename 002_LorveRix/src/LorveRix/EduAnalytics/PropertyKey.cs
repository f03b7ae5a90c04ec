/*
 * Defines property key names for the analytics layer as constants on PropertyKey, lower-case
 * phrases with spaces in the same style as the other EduAnalytics classes. No two constants in the
 * class share a string, so each key names one property. Keys cover sources and types, content ids,
 * program and step progress, firmware versions, motor state, device details and code conversion.
 */
namespace LorveRix.EduAnalytics;

 public class PropertyKey
    {
        public const string from = "from";
        public const string type = "type";
        public const string scanned = "scanned";
        public const string activityId = "activity id";
        public const string assignmentId = "assignment id";
        public const string response = "response";
        public const string message = "message";
        public const string programId = "program id";
        public const string needsVerification = "needs verification";
        public const string loggedIn = "logged in";
        public const string duration = "duration";
        public const string robot = "robot";
        public const string online = "online";
        public const string programTitle = "program title";
        public const string contentId = "content id";
        public const string size = "size";
        public const string category = "category";
        public const string filterType = "filter type";
        public const string sortValue = "sort value";
        public const string stepNumber = "step number";
        public const string totalSteps = "total steps";
        public const string percentComplete = "percent complete";
        public const string needsUpdate = "needs update";
        /// <summary>
        /// Firmware version keys come as current and latest pairs for three parts, nordic, st and
        /// v1, six keys in all.
        /// </summary>
        public const string currentVersionNordic = "current version nordic";
        public const string latestVersionNordic = "latest version nordic";
        public const string currentVersionST = "current version st";
        public const string latestVersionST = "latest version st";
        public const string currentVersionV1 = "current version v1";
        public const string latestVersionV1 = "latest version v1";
        public const string robotType = "robot type";
       
        /// <summary>
        /// Motor status and temperature keys each exist once per side, left and right.
        /// </summary>
        public const string leftMotorStatus = "left motor status";
        public const string rightMotorStatus = "right motor status";
        public const string leftMotorTemperature = "left motor temperature";
        public const string rightMotorTemperature = "right motor temperature";
        public const string robotConnectionCount = "robot connection count";
        public const string os = "os";
        public const string osVersion = "os version";
        public const string device = "device";
        /// <summary>
        /// The identifier is plural, assetsId, while the key text is the singular asset id.
        /// </summary>
        public const string assetsId = "asset id";
        public const string programLanguage = "program language";
        public const string conversionType = "conversion type";
        public const string lessonId = "lesson id";
        public const string promptId = "prompt id";
    }
