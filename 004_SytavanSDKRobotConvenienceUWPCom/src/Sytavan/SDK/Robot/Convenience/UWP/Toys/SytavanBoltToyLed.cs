namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Represents Bolt LED Interface
    /// </summary>
    public enum SytavanBoltToyLed
    {
        // Front / Compass LED
        /// <summary>
        /// Front LED with red channel
        /// </summary>
        FrontRed    = 0x000001,
        /// <summary>
        /// Front LED with green channel
        /// </summary>
        FrontGreen  = 0x000002,
        /// <summary>
        /// Front LED with blue channel
        /// </summary>
        FrontBlue   = 0x000004,

        // Back LED
        /// <summary>
        /// Back LED with red channel
        /// </summary>
        BackRed     = 0x000008,
        /// <summary>
        /// Back LED with green channel
        /// </summary>
        BackGreen   = 0x000010,
        /// <summary>
        /// Back LED with blue channel
        /// </summary>
        BackBlue    = 0x000020
    }
}
