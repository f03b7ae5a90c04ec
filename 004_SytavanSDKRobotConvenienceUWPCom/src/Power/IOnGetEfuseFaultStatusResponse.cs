/*
 * Internal by default; its single method accepts GetEfuseFaultStatusResponseEventArgs and returns
 * nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnGetEfuseFaultStatusResponse
    {
        void OnGetEfuseFaultStatusResponse(GetEfuseFaultStatusResponseEventArgs args);
    }
}
