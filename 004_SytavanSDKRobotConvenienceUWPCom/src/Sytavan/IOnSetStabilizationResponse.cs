/*
 * An internal callback that shares SetStabilizationResponseEventArgs with the public
 * ISetStabilizationResponse event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnSetStabilizationResponse {
        void OnSetStabilizationResponse( SetStabilizationResponseEventArgs args );
    }
}
