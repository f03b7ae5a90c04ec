/*
 * An internal callback that shares SetTemporaryOptionsResponseEventArgs with the public
 * ISetTemporaryOptionsResponse event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnSetTemporaryOptionsResponse {
        void OnSetTemporaryOptionsResponse( SetTemporaryOptionsResponseEventArgs args );
    }
}
