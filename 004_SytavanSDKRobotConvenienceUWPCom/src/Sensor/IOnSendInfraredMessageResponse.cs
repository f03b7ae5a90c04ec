
/*
 * Internal one-method contract for the args type ISendInfraredMessageResponse publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnSendInfraredMessageResponse
    {
        void OnSendInfraredMessageResponse(SendInfraredMessageResponseEventArgs args);
    }
}
