
/*
 * Internal one-method contract for the args type ISensorStreamingDataNotify publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnSensorStreamingDataNotify
    {
        void OnSensorStreamingDataNotify(SensorStreamingDataNotifyEventArgs args);
    }
}
