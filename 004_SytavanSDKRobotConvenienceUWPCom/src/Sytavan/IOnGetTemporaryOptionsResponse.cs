/*
 * An internal callback that shares GetTemporaryOptionsResponseEventArgs with the public
 * IGetTemporaryOptionsResponse event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnGetTemporaryOptionsResponse {
        void OnGetTemporaryOptionsResponse( GetTemporaryOptionsResponseEventArgs args );
    }
}
