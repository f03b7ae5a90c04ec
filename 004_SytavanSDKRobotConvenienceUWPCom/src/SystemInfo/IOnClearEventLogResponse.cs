/*
 * An internal callback that takes ClearEventLogResponseEventArgs, the same type the public
 * IClearEventLogResponse event carries.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    internal interface IOnClearEventLogResponse {
        void OnClearEventLogResponse( ClearEventLogResponseEventArgs args );
    }
}
