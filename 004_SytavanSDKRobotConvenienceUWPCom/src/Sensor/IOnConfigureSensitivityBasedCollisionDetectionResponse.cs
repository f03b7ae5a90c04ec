
/*
 * Internal contract through which implementers accept
 * ConfigureSensitivityBasedCollisionDetectionResponseEventArgs in a single method call.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnConfigureSensitivityBasedCollisionDetectionResponse
    {
        void OnConfigureSensitivityBasedCollisionDetectionResponse(ConfigureSensitivityBasedCollisionDetectionResponseEventArgs args);
    }
}
