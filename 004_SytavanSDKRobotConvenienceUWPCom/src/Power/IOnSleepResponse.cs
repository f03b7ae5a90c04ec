/*
 * Internal by default; its single method accepts SleepResponseEventArgs and returns nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnSleepResponse
    {
        void OnSleepResponse(SleepResponseEventArgs args);
    }
}
