/*
 * Internal by default; its single void method accepts
 * GetCurrentSenseAmplifierCurrentResponseEventArgs and returns nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnGetCurrentSenseAmplifierCurrentResponse
    {
        void OnGetCurrentSenseAmplifierCurrentResponse(GetCurrentSenseAmplifierCurrentResponseEventArgs args);
    }
}
