/*
 * Voltage levels 0 to 3; Unknown is 0, so a default-initialised value reads Unknown.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public enum BatteryVoltageStates
    {
        Unknown     = 0,
        Ok          = 1,
        Low         = 2,
        Critical    = 3
    };
}
