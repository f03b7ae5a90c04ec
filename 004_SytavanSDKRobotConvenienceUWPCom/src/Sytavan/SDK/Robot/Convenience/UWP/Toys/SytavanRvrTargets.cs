namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Enum used for which sensor board is being targeted when sending messages
    /// </summary>
    public enum SytavanRvrTargets : byte
    {
        /// <summary>
        /// Unknown is zero, the enum default; 0x11 and 0x12 are the byte values sent as the target.
        /// </summary>
        Unknown     = 0,
        Primary     = 0x11,
        Secondary   = 0x12
    }
}
