/*
 * Names the Mini's LED channels, giving each one a distinct single bit.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Represents Sytavan Mini LEDs
    /// </summary>
    public enum SytavanMiniToyLed
    {
        /// <summary>
        /// Because each value is a power of two, values combine into one mask, e.g. BodyRed |
        /// BodyBlue gives 0x0A.
        /// </summary>
        Aiming          = 0x000001,
        BodyRed         = 0x000002,
        BodyGreen       = 0x000004,
        BodyBlue        = 0x000008,
        UserBodyRed     = 0x000010,
        UserBodyGreen   = 0x000020,
        UserBodyBlue    = 0x000040
    }
}
