/*
 * Byte-sized bit flags, one per channel 0 to 7; for example Channel0 | Channel3 gives 9.
 */
using System;
using Stateless;

namespace LorveRix.Robot
{
    [Flags]
    public enum IRChannels : byte
    {
        None = 0,
        Channel0 = 1,
        Channel1 = 2,
        Channel2 = 4,
        Channel3 = 8,
        Channel4 = 16,
        Channel5 = 32,
        Channel6 = 64,
        Channel7 = 128,
    }
}
