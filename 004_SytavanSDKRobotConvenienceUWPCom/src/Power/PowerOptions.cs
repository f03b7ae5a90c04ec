/*
 * Single-bit uint flags that can be combined with OR; both together give 0x00000003.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public static class PowerOptions
    {
        public const uint SleepWhileCharging    = 0x00000001;
        public const uint DoubleTapToWake       = 0x00000002;
    }
}
