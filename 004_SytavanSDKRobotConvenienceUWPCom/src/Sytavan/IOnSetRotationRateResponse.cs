/*
 * An internal callback that shares SetRotationRateResponseEventArgs with the public
 * ISetRotationRateResponse event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnSetRotationRateResponse {
        void OnSetRotationRateResponse( SetRotationRateResponseEventArgs args );
    }
}
