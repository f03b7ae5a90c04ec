/*
 * An internal callback that shares SetBackLedBrightnessResponseEventArgs with the public
 * ISetBackLedBrightnessResponse event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnSetBackLedBrightnessResponse {
        void OnSetBackLedBrightnessResponse( SetBackLedBrightnessResponseEventArgs args );
    }
}
