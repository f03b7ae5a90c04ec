
/*
 * Internal one-method contract for the args type that IMotorCurrentNotify publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnMotorCurrentNotify
    {
        void OnMotorCurrentNotify(MotorCurrentNotifyEventArgs args);
    }
}
