/*
 * An internal callback that takes SetRawMotorsResponseEventArgs, the type the public
 * ISetRawMotorsResponse event carries.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnSetRawMotorsResponse {
        void OnSetRawMotorsResponse( SetRawMotorsResponseEventArgs args );
    }
}
