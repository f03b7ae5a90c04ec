/*
 * Internal by default; its single method accepts EfuseFaultOccurredNotifyEventArgs and returns
 * nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnEfuseFaultOccurredNotify
    {
        void OnEfuseFaultOccurredNotify(EfuseFaultOccurredNotifyEventArgs args);
    }
}
