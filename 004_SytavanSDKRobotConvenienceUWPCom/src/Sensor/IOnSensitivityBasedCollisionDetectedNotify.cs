
/*
 * Internal one-method contract that takes the args type ISensitivityBasedCollisionDetectedNotify
 * publishes.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnSensitivityBasedCollisionDetectedNotify
    {
        void OnSensitivityBasedCollisionDetectedNotify(SensitivityBasedCollisionDetectedNotifyEventArgs args);
    }
}
