
/*
 * Internal contract for accepting ConfigureCollisionThresholdResponseEventArgs through a single
 * method.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnConfigureCollisionThresholdResponse
    {
        void OnConfigureCollisionThresholdResponse(ConfigureCollisionThresholdResponseEventArgs args);
    }
}
