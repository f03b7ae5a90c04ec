/*
 * Motor selector passed to GetMotorTemperature, where left is 0 and right is 1.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public enum MotorIndexes
    {
        LeftMotorIndex = 0,
        RightMotorIndex = 1
    }
}
