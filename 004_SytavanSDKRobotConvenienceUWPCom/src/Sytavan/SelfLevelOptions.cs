/*
 * Single-bit byte masks 1, 2, 4 and 8 to combine with bitwise OR; for example, Start | SleepAfter
 * gives 5.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public static class SelfLevelOptions {
        public const byte Start = 1 << 0;
        public const byte KeepHeading = 1 << 1;
        public const byte SleepAfter = 1 << 2;
        public const byte TurnControlSystemOn = 1 << 3;
    }
}
