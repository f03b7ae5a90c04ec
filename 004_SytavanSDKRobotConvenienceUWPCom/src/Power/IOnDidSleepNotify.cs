/*
 * Internal by default; its single method accepts DidSleepNotifyEventArgs and returns nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnDidSleepNotify
    {
        void OnDidSleepNotify(DidSleepNotifyEventArgs args);
    }
}
