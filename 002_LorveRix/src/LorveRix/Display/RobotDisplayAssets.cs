/*
 * Groups fixed asset identifiers for the robot display, with two robot ids as unsigned integers
 * and the battery-state image ids as strings.
 */
namespace LorveRix.Display
{
    public class RobotDisplayAssets
    {
        public const uint BOLT_PLUS_DEFAULT_IMAGE = 10;
        public const uint BOLT_PLUS_AIM_ANIMATION = 2;
        public const string BATTERY_IMAGE_CHARGING = "4";
        public const string BATTERY_IMAGE_CRITICAL = "9";
        public const string BATTERY_IMAGE_LOW = "8";
        public const string BATTERY_IMAGE_HALF = "7";
        public const string BATTERY_IMAGE_NORMAL = "6";
        public const string BATTERY_IMAGE_FULL = "5";
    }
}
