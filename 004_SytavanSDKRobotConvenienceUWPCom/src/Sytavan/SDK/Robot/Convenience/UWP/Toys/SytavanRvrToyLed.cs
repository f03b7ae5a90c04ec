namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Available RVR LEDs to address. Can have up to 8 visible (including SDK Override.) Bluetooth limits RVR to 7 LEDs with SDK Override.
    /// </summary>
    public enum SytavanRvrToyLed
    {
        /// <summary>
        /// RVR's Right Headlight (Red channel)
        /// </summary>
        RightHeadlightRed = 0x000001,

        /// <summary>
        /// RVR's Right Headlight (Green channel)
        /// </summary>
        RightHeadlightGreen = 0x000002,

        /// <summary>
        /// RVR's Right Headlight (Blue channel)
        /// </summary>
        RightHeadlightBlue = 0x000004,


        /// <summary>
        /// RVR's Left Headlight (Red channel)
        /// </summary>
        LeftHeadlightRed = 0x000008,

        /// <summary>
        /// RVR's Left Headlight (Green channel)
        /// </summary>
        LeftHeadlightGreen = 0x000010,

        /// <summary>
        /// RVR's Left Headlight (Blue channel)
        /// </summary>
        LeftHeadlightBlue = 0x000020,

        /// <summary>
        /// RVR's Left Status Indication (Red channel)
        /// </summary>
        LeftStatusIndicationRed = 0x000040,

        /// <summary>
        /// RVR's Left Status Indication (Green channel)
        /// </summary>
        LeftStatusIndicationGreen = 0x000080,

        /// <summary>
        /// RVR's Left Status Indication (Blue channel)
        /// </summary>
        LeftStatusIndicationBlue = 0x000100,


        /// <summary>
        /// RVR's Right Status Indication (Red channel)
        /// </summary>
        RightStatusIndicationRed = 0x000200,

        /// <summary>
        /// RVR's Right Status Indication (Green channel)
        /// </summary>
        RightStatusIndicationGreen = 0x000400,

        /// <summary>
        /// RVR's Right Status Indication (Blue channel)
        /// </summary>
        RightStatusIndicationBlue = 0x000800,


        /// <summary>
        /// RVR's Battery Door - Rear (Red channel)
        /// </summary>
        BatteryDoorRearRed = 0x001000,

        /// <summary>
        /// RVR's Battery Door - Rear (Green channel)
        /// </summary>
        BatteryDoorRearGreen = 0x002000,

        /// <summary>
        /// RVR's Battery Door - Rear (Blue channel)
        /// </summary>
        BatteryDoorRearBlue = 0x004000,


        /// <summary>
        /// RVR's BatteryDoorFront (Red channel)
        /// </summary>
        BatteryDoorFrontRed = 0x008000,

        /// <summary>
        /// RVR's Battery Door - Front (Green channel)
        /// </summary>
        BatteryDoorFrontGreen = 0x010000,

        /// <summary>
        /// RVR's Battery Door - Front (Blue channel)
        /// </summary>
        BatteryDoorFrontBlue = 0x020000,


        /// <summary>
        /// RVR's Power Button - Front (Red channel)
        /// </summary>
        PowerButtonFrontRed = 0x040000,

        /// <summary>
        /// RVR's Power Button - Front (Green channel)
        /// </summary>
        PowerButtonFrontGreen = 0x080000,

        /// <summary>
        /// RVR's Powe Button - Front (Blue channel)
        /// </summary>
        PowerButtonFrontBlue = 0x100000,


        /// <summary>
        /// RVR's Power Button - Rear (Red channel)
        /// </summary>
        PowerButtonRearRed = 0x200000,

        /// <summary>
        /// RVR's Power Button - Rear (Green channel)
        /// </summary>
        PowerButtonRearGreen = 0x400000,

        /// <summary>
        /// RVR's Power Button - Rear (Blue channel)
        /// </summary>
        PowerButtonRearBlue = 0x800000,


        /// <summary>
        /// RVR's Left Brake Light (Red channel)
        /// </summary>
        LeftBrakelightRed = 0x1000000,

        /// <summary>
        /// RVR's Left Brake Light (Green channel)
        /// </summary>
        LeftBrakelightGreen = 0x2000000,

        /// <summary>
        /// RVR's Left Brake Light (Blue channel)
        /// </summary>
        LeftBrakelightBlue = 0x4000000,


        /// <summary>
        /// RVR's Right Brake Light (Red channel)
        /// </summary>
        RightBrakelightRed = 0x8000000,

        /// <summary>
        /// RVR's Right Brake Light (Green channel)
        /// </summary>
        RightBrakelightGreen = 0x10000000,

        /// <summary>
        /// RVR's Right Brake Light (Blue channel)
        /// </summary>
        RightBrakelightBlue = 0x20000000,


        /// <summary>
        /// RVR's Under carriage Glow (White)
        /// </summary>
        UndercarriageWhite = 0x40000000,
    }

}
