namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Available Hugo LEDs to address. Can have up to 14 visible (16 minus override pause and bolt matrix). Bluetooth limits to 7 LEDs with SDK Override.
    /// </summary>
    public enum SytavanHugoToyLed
    {
        /// <summary>
        /// H.U.G.O.'s Right Eye (Red channel)
        /// </summary>
        RightEyeRed = 0x000001,

        /// <summary>
        /// H.U.G.O.'s Right Eye (Green channel)
        /// </summary>
        RightEyeGreen = 0x000002,

        /// <summary>
        /// H.U.G.O.'s Right Eye (Blue channel)
        /// </summary>
        RightEyeBlue = 0x000004,


        /// <summary>
        /// H.U.G.O.'s Left Eye (Red channel)
        /// </summary>
        LeftEyeRed = 0x000008,

        /// <summary>
        /// H.U.G.O.'s Left Eye (Green channel)
        /// </summary>
        LeftEyeGreen = 0x000010,

        /// <summary>
        /// H.U.G.O.'s Left Eye (Blue channel)
        /// </summary>
        LeftEyeBlue = 0x000020,


        /// <summary>
        /// H.U.G.O.'s Top Right LED (Red channel)
        /// </summary>
        TopRightRed = 0x000040,

        /// <summary>
        /// H.U.G.O.'s Top Right LED (Green channel)
        /// </summary>
        TopRightGreen = 0x000080,

        /// <summary>
        /// H.U.G.O.'s Top Right LED (Blue channel)
        /// </summary>
        TopRightBlue = 0x000100,


        /// <summary>
        /// H.U.G.O.'s Top Left LED (Red channel)
        /// </summary>
        TopLeftRed = 0x000200,

        /// <summary>
        /// H.U.G.O.'s Top Left LED (Green channel)
        /// </summary>
        TopLeftGreen = 0x000400,

        /// <summary>
        /// H.U.G.O.'s Top Left LED (Blue channel)
        /// </summary>
        TopLeftBlue = 0x000800,

        /// <summary>
        /// H.U.G.O. Undercarriage (White)
        /// </summary>
        UndercarriageWhite = 0x001000,
    }
}
