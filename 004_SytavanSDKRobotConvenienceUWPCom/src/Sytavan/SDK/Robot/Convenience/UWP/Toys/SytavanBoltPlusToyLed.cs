namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Represents Bolt Plus LED Interface with all matrix colors
    /// </summary>
    public enum SytavanBoltPlusToyLed
    {
        // Rear-left LED matrix cell

        /// <summary>
        /// Rear-left LED matrix cell with red channel
        /// </summary>
        RearLeftRed             = 0x000001,

        /// <summary>
        /// Rear-left LED matrix cell with green channel
        /// </summary>
        RearLeftGreen           = 0x000002,

        /// <summary>
        /// Rear-left LED matrix cell with blue channel
        /// </summary>
        RearLeftBlue            = 0x000004,

        // Rear-center LED matrix cell

        /// <summary>
        /// Rear-center LED matrix cell with red channel
        /// </summary>
        RearCenterRed           = 0x000008,

        /// <summary>
        /// Rear-center LED matrix cell with green channel
        /// </summary>
        RearCenterGreen         = 0x000010,

        /// <summary>
        /// Rear-center LED matrix cell with blue channel
        /// </summary>
        RearCenterBlue          = 0x000020,

        // Rear-right LED matrix cell

        /// <summary>
        /// Rear-right LED matrix cell with red channel
        /// </summary>
        RearRightRed            = 0x000040,

        /// <summary>
        /// Rear-right LED matrix cell with green channel
        /// </summary>
        RearRightGreen          = 0x000080,

        /// <summary>
        /// Rear-right LED matrix cell with blue channel
        /// </summary>
        RearRightBlue           = 0x000100,

        // Front-right LED matrix cell
        
        /// <summary>
        /// Front-right LED matrix cell with red channel
        /// </summary>
        FrontRightRed           = 0x000200,
        
        /// <summary>
        /// Front-right LED matrix cell with green channel
        /// </summary>
        FrontRightGreen         = 0x000400,
        
        /// <summary>
        /// Front-right LED matrix cell with blue channel
        /// </summary>
        FrontRightBlue          = 0x000800,

        // Front-center LED matrix cell
        
        /// <summary>
        /// Front-center LED matrix cell with red channel
        /// </summary>
        FrontCenterRed         = 0x001000,
        
        /// <summary>
        /// Front-center LED matrix cell with green channel
        /// </summary>
        FrontCenterGreen       = 0x002000,
        
        /// <summary>
        /// Front-center LED matrix cell with blue channel
        /// </summary>
        FrontCenterBlue        = 0x004000,

        // Front-left LED matrix cell
        
        /// <summary>
        /// Front-left LED matrix cell with red channel
        /// </summary>
        FrontLeftRed           = 0x008000,
        
        /// <summary>
        /// Front-left LED matrix cell with green channel
        /// </summary>
        FrontLeftGreen         = 0x010000,
        
        /// <summary>
        /// Front-left LED matrix cell with blue channel
        /// </summary>
        FrontLeftBlue          = 0x020000,
    }
}
