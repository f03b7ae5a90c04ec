/*
 * Internal by default; its single method accepts EnterDeepSleepResponseEventArgs and returns
 * nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnEnterDeepSleepResponse
    {
        void OnEnterDeepSleepResponse(EnterDeepSleepResponseEventArgs args);
    }
}
