/*
 * Internal by default; its single method accepts WillSleepNotifyEventArgs and returns nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnWillSleepNotify
    {
        void OnWillSleepNotify(WillSleepNotifyEventArgs args);
    }
}
