
/*
 * Internal one-method contract for the args type IStreamingServiceDataNotify publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnStreamingServiceDataNotify
    {
        void OnStreamingServiceDataNotify(StreamingServiceDataNotifyEventArgs args);
    }
}
