/*
 * Internal by default; its single method accepts WakeResponseEventArgs and returns nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnWakeResponse
    {
        void OnWakeResponse(WakeResponseEventArgs args);
    }
}
