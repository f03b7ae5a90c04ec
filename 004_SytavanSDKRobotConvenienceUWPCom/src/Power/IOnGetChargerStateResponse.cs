/*
 * Internal by default; its single method accepts GetChargerStateResponseEventArgs and returns
 * nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnGetChargerStateResponse
    {
        void OnGetChargerStateResponse(GetChargerStateResponseEventArgs args);
    }
}
