/*
 * Six sensitivity levels numbered 0 to 5, with the numbers rising from SuperHigh to VeryLow.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public enum SensitivityLevels
    {
        SuperHigh = 0,
        VeryHigh = 1,
        High = 2,
        Medium = 3,
        Low = 4,
        VeryLow = 5
    }
}
