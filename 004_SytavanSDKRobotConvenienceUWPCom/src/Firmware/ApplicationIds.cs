/*
 * Two application ids with explicit values 0x00 and 0x01. A zero-initialized field therefore reads
 * as Bootloader.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public enum ApplicationIds
    {
        Bootloader = 0x00,
        MainApp = 0x01
    }
}
