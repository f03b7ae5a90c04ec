/*
 * Internal by default; its single method accepts ForceBatteryRefreshResponseEventArgs and returns
 * nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnForceBatteryRefreshResponse
    {
        void OnForceBatteryRefreshResponse(ForceBatteryRefreshResponseEventArgs args);
    }
}
