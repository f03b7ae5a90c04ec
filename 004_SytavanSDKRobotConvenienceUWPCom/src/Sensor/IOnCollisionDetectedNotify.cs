
/*
 * Internal contract for accepting CollisionDetectedNotifyEventArgs through a single method.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    internal interface IOnCollisionDetectedNotify
    {
        void OnCollisionDetectedNotify(CollisionDetectedNotifyEventArgs args);
    }
}
