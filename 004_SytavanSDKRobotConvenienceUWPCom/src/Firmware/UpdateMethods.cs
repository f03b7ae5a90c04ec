/*
 * Three update methods numbered 0, 1 and 2, with RequiresReset as the zero default.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public enum UpdateMethods
    {
        RequiresReset = 0x00,
        MasterControlsUpdateFlow = 0x01,
        InMasterBootloader = 0x02
    }
}
