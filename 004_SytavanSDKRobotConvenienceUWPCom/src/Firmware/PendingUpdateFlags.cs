/*
 * Six uint constants, each a distinct single bit from 1 up to 32. ORing any subset gives a unique
 * mask; for example the first and fourth combine to 1 | 8 = 9.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public static class PendingUpdateFlags
    {
        public const UInt32 Nordic = 1 << 0;
        public const UInt32 St = 1 << 1;
        public const UInt32 Esp2886 = 1 << 2;
        public const UInt32 Audio = 1 << 3;
        public const UInt32 Animations = 1 << 4;
        public const UInt32 StBootloader = 1 << 5;
    }
}
