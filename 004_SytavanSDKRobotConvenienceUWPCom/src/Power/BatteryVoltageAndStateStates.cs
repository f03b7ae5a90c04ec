/*
 * Battery conditions numbered 0 to 7; the first six match BatteryStates in both name and number.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public enum BatteryVoltageAndStateStates
    {
        Charged     = 0,
        Charging    = 1,
        NotCharging = 2,
        Ok          = 3,
        Low         = 4,
        Critical    = 5,
        /// <summary>
        /// Reserved and Unused take 6 and 7, so every value from 0 to 7 has a name.
        /// </summary>
        Reserved    = 6,
        Unused      = 7
    };
}
