/*
 * Two reset choices valued 1 and 2. default(ResetStrategies) is 0, which matches neither member.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public enum ResetStrategies
    {
        ResetIntoOrJumpToMainApp = 0x01,
        ResetIntoOrJumpToBootloader = 0x02,
    }
}
