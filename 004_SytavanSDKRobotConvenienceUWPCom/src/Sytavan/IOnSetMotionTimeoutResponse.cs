/*
 * An internal callback that shares SetMotionTimeoutResponseEventArgs with the public
 * ISetMotionTimeoutResponse event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnSetMotionTimeoutResponse {
        void OnSetMotionTimeoutResponse( SetMotionTimeoutResponseEventArgs args );
    }
}
