/*
 * Battery conditions with fixed numbers, so casting an integer to this type lands on the name with
 * the same number.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public enum BatteryStates
    {
        Charged     = 0,
        Charging    = 1,
        NotCharging = 2,
        Ok          = 3,
        Low         = 4,
        Critical    = 5,
        /// <summary>
        /// Unknown sits at 255, away from 0 to 5, so a cast from any of 6 to 254 gives an unnamed
        /// value.
        /// </summary>
        Unknown     = 255
    };
}
