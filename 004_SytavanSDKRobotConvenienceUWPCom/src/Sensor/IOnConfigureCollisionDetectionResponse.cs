/*
 * Internal one-method contract for ConfigureCollisionDetectionResponseEventArgs. It imports the
 * Sytavan namespace, where the public collision detection interfaces are declared.
 */
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnConfigureCollisionDetectionResponse
    {
        void OnConfigureCollisionDetectionResponse(ConfigureCollisionDetectionResponseEventArgs args);
    }
}
