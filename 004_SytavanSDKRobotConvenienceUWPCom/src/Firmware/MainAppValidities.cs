/*
 * Four validity states numbered 0 through 3, with Unknown at 0 as the zero-initialized default.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public enum MainAppValidities
    {
        Unknown = 0x00,
        UnknownBecauseUpdateFlagSet = 0x01,
        Valid = 0x02,
        Invalid = 0x03
    }
}
