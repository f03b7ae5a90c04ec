/*
 * Charger states with Unknown at 0; Charged is 3 here but 0 in BatteryStates.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public enum ChargerStates
    {
        Unknown         = 0,
        NotCharging     = 1,
        Charging        = 2,
        Charged         = 3
    };
}
