/*
 * Detection method enum whose only member, AccelerometerBasedDetection, has the value 0.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public enum SensitivityBasedCollisionDetectionMethods
    {
        AccelerometerBasedDetection = 0
    }
}
