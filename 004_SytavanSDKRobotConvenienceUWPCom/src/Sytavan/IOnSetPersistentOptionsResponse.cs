/*
 * An internal callback that shares SetPersistentOptionsResponseEventArgs with the public
 * ISetPersistentOptionsResponse event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnSetPersistentOptionsResponse {
        void OnSetPersistentOptionsResponse( SetPersistentOptionsResponseEventArgs args );
    }
}
