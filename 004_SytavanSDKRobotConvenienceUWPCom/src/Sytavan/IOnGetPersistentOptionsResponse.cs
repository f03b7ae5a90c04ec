/*
 * An internal callback that shares GetPersistentOptionsResponseEventArgs with the public
 * IGetPersistentOptionsResponse event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnGetPersistentOptionsResponse {
        void OnGetPersistentOptionsResponse( GetPersistentOptionsResponseEventArgs args );
    }
}
