/*
 * Internal by default; its single method accepts EnableEfuseResponseEventArgs and returns nothing.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    interface IOnEnableEfuseResponse
    {
        void OnEnableEfuseResponse(EnableEfuseResponseEventArgs args);
    }
}
