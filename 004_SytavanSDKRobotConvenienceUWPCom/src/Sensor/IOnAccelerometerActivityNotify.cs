
/*
 * Internal contract in which implementers take AccelerometerActivityNotifyEventArgs through one
 * method call.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnAccelerometerActivityNotify
    {
        void OnAccelerometerActivityNotify(AccelerometerActivityNotifyEventArgs args);
    }
}
