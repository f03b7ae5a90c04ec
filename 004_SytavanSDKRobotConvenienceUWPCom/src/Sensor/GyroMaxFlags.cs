/*
 * Six single-bit flags, one for each direction on each axis, which combine with OR; all six set
 * give 0x3F, and both X flags give 0x03.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public static class GyroMaxFlags
    {
        public const byte MaxPlusX  = 0x01;
        public const byte MaxMinusX = 0x02;
        public const byte MaxPlusY  = 0x04;
        public const byte MaxMinusY = 0x08;
        public const byte MaxPlusZ  = 0x10;
        public const byte MaxMinusZ = 0x20;
    }
}
