/*
 * Single-bit uint flags that are combined with OR and tested with AND, so DisableSleepInCharger |
 * EnableVectorDrive is 0x3. Bits 0x20, 0x40, 0x80 and 0x200 have no named constant here.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    public static class ConfigurationOptions
    {
        public const uint DisableSleepInCharger = 0x1;
        public const uint EnableVectorDrive = 0x2;
        public const uint DisableSelfLevelInCharger = 0x4;
        public const uint EnableTailLightAlwaysOn = 0x8;
        public const uint EnableMotionTimeout = 0x10;
        public const uint EnableGyroMaxNotify = 0x100;
        public const uint EnableFullSpeed = 0x400;
    }
}
