namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Enum used for which sensor board is being targeted when sending messages
    /// </summary>
    public enum SytavanHugoTargets : byte
    {
        /// <summary>
        /// Only a Primary board is defined here; Unknown is the zero default.
        /// </summary>
        Unknown     = 0,
        Primary     = 0x11,
    }
}
