/*
 * Thermal protection states numbered 0 for Ok, 1 for Warn and 2 for Critical.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public enum ThermalProtectionStatus
    {
        Ok = 0,
        Warn = 1,
        Critical = 2
    }
}
