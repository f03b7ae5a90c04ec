/*
 * An internal callback that shares EraseConfigBlockResponseEventArgs with the public
 * IEraseConfigBlockResponse event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    internal interface IOnEraseConfigBlockResponse {
        void OnEraseConfigBlockResponse( EraseConfigBlockResponseEventArgs args );
    }
}
