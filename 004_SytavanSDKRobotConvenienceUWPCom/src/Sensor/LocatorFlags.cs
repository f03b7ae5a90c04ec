/*
 * Single-bit flag byte in which AutoCalibrate is bit 0, usable as the flags argument of
 * SetLocatorFlags.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public static class LocatorFlags
    {
        public const byte AutoCalibrate = 0x1;
    }
}
