/*
 * Byte masks over a 32-bit uint: FrontLeft covers bits 0–7, FrontRight 8–15, BackRight 16–23 and
 * BackLeft 24–31. For a value of 0x12345678, (value & FrontRight) >> 8 gives 0x56.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public static class InfraredSensorLocations
    {
        public const uint FrontLeft = 0xFF;
        public const uint FrontRight = 0xFF00;
        public const uint BackRight = 0xFF0000;
        public const uint BackLeft = 0xFF000000;
    }
}
