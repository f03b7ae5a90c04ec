/*
 * An internal callback for the args type that the public ClearSosMessage response event carries.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    internal interface IOnClearSosMessageResponse {
        void OnClearSosMessageResponse( ClearSosMessageResponseEventArgs args );
    }
}
