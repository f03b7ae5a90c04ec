namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Core
{
    /// <summary>
    /// Seconds the v1 toy sleeps before waking again; sent as a big-endian ushort. 0 sleeps until woken.
    /// </summary>
    public enum IntervalOptions : ushort
    {
        Forever = 0,
        OneMin = 60,
        FiveMin = 300,
        FifteenMin = 900
    }

    /// <summary>
    /// v1 power state byte, as reported by GetPowerState and the battery state changed notify.
    /// </summary>
    public enum PowerStates : byte
    {
        Unknown = 0,
        Charging = 1,
        Ok = 2,
        Low = 3,
        Critical = 4
    }
}
