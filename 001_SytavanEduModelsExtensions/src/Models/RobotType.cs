using Newtonsoft.Json;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.Edu.Models
{
    /// <summary>
    /// The robot families the app offers. ToyType is the SDK's ToyTypes and Prefix its advertised
    /// name prefix (ToyPrefix), so a device name maps to its family as the SDK's ToyFactory does it.
    /// </summary>
    public class RobotType
    {
        public static readonly RobotType BOLT = new RobotType(ToyTypes.SytavanBolt, "bolt", "BOLT", ToyPrefix.SytavanBoltPrefix, "bolt", false, true);
        public static readonly RobotType BOLT_PLUS = new RobotType(ToyTypes.SytavanBoltPlus, "bolt+", "BOLT+", ToyPrefix.SytavanBoltPlusPrefix, "bolt_plus", false, true);
        public static readonly RobotType RVR = new RobotType(ToyTypes.SytavanRvr, "rvr", "RVR", ToyPrefix.SytavanRvrPrefix, "rvr", false, true);
        public static readonly RobotType MINI = new RobotType(ToyTypes.SytavanMini, "mini", "Mini", ToyPrefix.SytavanMiniPrefix, "sytavan_mini", false, true);
        public static readonly RobotType SPRK2 = new RobotType(ToyTypes.SprkPlus, "sprk+", "SPRK+", ToyPrefix.SprkPlusPrefix, "sprk2", false, true);
        public static readonly RobotType SYTAVAN = new RobotType(ToyTypes.Sytavan, "sytavan", "Sytavan", ToyPrefix.SytavanPrefix, "sytavan", false, true);
        public static readonly RobotType OLLIE = new RobotType(ToyTypes.Ollie, "ollie", "Ollie", ToyPrefix.OlliePrefix, "ollie", false, true);
        public static readonly RobotType BB8 = new RobotType(ToyTypes.Bb8, "bb-8", "BB-8", ToyPrefix.Bb8Prefix, "bb8", false, true);
        public static readonly RobotType BB9E = new RobotType(ToyTypes.Bb9E, "bb-9e", "BB-9E", ToyPrefix.Bb9EPrefix, "bb9e", false, true);
        public static readonly RobotType R2D2 = new RobotType(ToyTypes.R2D2, "r2-d2", "R2-D2", ToyPrefix.R2D2Prefix, "r2d2", true, false);
        public static readonly RobotType R2Q5 = new RobotType(ToyTypes.R2Q5, "r2-q5", "R2-Q5", ToyPrefix.R2Q5Prefix, "r2q5", true, false);

        public RobotType()
        {
        }

        private RobotType(ToyTypes toyType, string typeName, string displayName, string prefix, string icon, bool hasExternalSpeaker, bool canSetColor)
        {
            ToyType = toyType;
            TypeName = typeName;
            DisplayName = displayName;
            Prefix = prefix;
            Icon = icon;
            HasExternalSpeaker = hasExternalSpeaker;
            CanSetColor = canSetColor;
        }

        public ToyTypes ToyType { get; set; }

        /// <summary>Lower-case name sent with analytics events.</summary>
        public string TypeName { get; set; }

        public string DisplayName { get; set; }

        public string Prefix { get; set; }

        /// <summary>File name stem of the robot's images under /Images/Robots.</summary>
        public string Icon { get; set; }

        public bool HasExternalSpeaker { get; set; }

        /// <summary>Whether the robot has a main LED the user's colour is shown on.</summary>
        public bool CanSetColor { get; set; }

        public RobotBatteryType BatteryType { get; set; }

        [JsonIgnore]
        public string ChooseRobotDisplayName => DisplayName;

        [JsonIgnore]
        public string DriveIconPath => $"ms-appx:///Images/Robots/{Icon}_drive.png";

        [JsonIgnore]
        public string ChooseRobotIconPath => $"ms-appx:///Images/Robots/{Icon}_choose.png";

        /// <summary>Robots offered first when choosing a robot.</summary>
        public static List<RobotType> GetRobotList()
        {
            return new List<RobotType> { BOLT_PLUS, BOLT, RVR, MINI, SPRK2 };
        }

        /// <summary>Older robots, offered behind the "more robots" choice.</summary>
        public static List<RobotType> GetLegacyRobotList()
        {
            return new List<RobotType> { SYTAVAN, OLLIE, BB8, BB9E, R2D2, R2Q5 };
        }

        /// <summary>
        /// The family of an advertised name, read as the SDK's ToyFactory reads it: the name up to
        /// and including its first '-', upper-cased, is the prefix. Null for a name no family claims.
        /// </summary>
        public static RobotType? GetRobotTypeFromDeviceName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            var prefix = name.Substring(0, name.IndexOf('-') + 1).ToUpperInvariant();
            return GetRobotList().Concat(GetLegacyRobotList()).FirstOrDefault(robotType => robotType.Prefix == prefix);
        }

        /// <summary>
        /// Signal bars for an RSSI in dBm: 4 at -60 and above, 3 to -70, 2 to -80, else 1.
        /// </summary>
        public string GetSignalStrengthImage(int rssi)
        {
            var bars = rssi >= -60 ? 4 : rssi >= -70 ? 3 : rssi >= -80 ? 2 : 1;
            return $"ms-appx:///Images/Robots/{Icon}_signal_{bars}.png";
        }
    }

    public enum RobotBatteryType
    {
    }

    public static class RobotTypeExtensions
    {
        /// <summary>The program robot of the same family (RobotId is the SDK's ToyTypes value).</summary>
        public static ProgramRobot GetProgramRobotType(this RobotType robotType)
        {
            return ProgramRobot.GetChooseRobotList().Concat(ProgramRobot.GetLegacyChooseRobotList())
                .FirstOrDefault(programRobot => programRobot.RobotId == (int)robotType.ToyType) ?? ProgramRobot.NONE;
        }
    }
}
