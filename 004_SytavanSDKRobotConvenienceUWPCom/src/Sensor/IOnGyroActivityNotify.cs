
/*
 * Internal one-method contract for the args type that IGyroActivityNotify publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnGyroActivityNotify
    {
        void OnGyroActivityNotify(GyroActivityNotifyEventArgs args);
    }
}
