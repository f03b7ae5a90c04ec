/*
 * An internal callback that shares its args type with the public IEnableSosMessageNotifyResponse
 * event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    internal interface IOnEnableSosMessageNotifyResponse {
        void OnEnableSosMessageNotifyResponse( EnableSosMessageNotifyResponseEventArgs args );
    }
}
