
/*
 * Internal one-method contract for the args type that IGyroMaxNotify publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnGyroMaxNotify
    {
        void OnGyroMaxNotify(GyroMaxNotifyEventArgs args);
    }
}
