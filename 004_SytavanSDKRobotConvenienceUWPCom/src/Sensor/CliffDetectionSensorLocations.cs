/*
 * One bit per sensor location, so locations combine with OR; for example, FrontLeft | BackRight is
 * 0x09, and all four together are 0x0F.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public static class CliffDetectionSensorLocations
    {
        public const byte FrontLeft     = 0x01;
        public const byte FrontRight    = 0x02;
        public const byte BackLeft      = 0x04;
        public const byte BackRight     = 0x08;
    }
}
