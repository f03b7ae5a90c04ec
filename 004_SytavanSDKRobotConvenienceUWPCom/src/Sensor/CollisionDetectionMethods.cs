/*
 * Collision detection choices from 0 to 3, where 0 turns detection off; a default-initialised
 * value is therefore NoCollisionDetection.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public enum CollisionDetectionMethods
    {
        NoCollisionDetection                        = 0,
        AccelerometerBasedDetection                 = 1,
        AccelerometerBasedWithExtraFiltering        = 2,
        /// <summary>
        /// The highest method, 3, is the only one whose name also brings in the control system.
        /// </summary>
        HybridAccelerometerAndControlSystemDetection = 3
    };
}
