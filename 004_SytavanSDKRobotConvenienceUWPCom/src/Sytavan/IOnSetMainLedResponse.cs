/*
 * An internal callback that takes SetMainLedResponseEventArgs, the type the public
 * ISetMainLedResponse event carries.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnSetMainLedResponse {
        void OnSetMainLedResponse( SetMainLedResponseEventArgs args );
    }
}
