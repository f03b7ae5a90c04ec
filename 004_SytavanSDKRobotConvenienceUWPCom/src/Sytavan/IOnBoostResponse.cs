/*
 * An internal callback hook that takes BoostResponseEventArgs as its only parameter.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnBoostResponse {
        void OnBoostResponse( BoostResponseEventArgs args );
    }
}
