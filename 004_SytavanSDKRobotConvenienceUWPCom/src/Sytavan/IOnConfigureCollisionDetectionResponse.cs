/*
 * An internal callback hook that takes ConfigureCollisionDetectionResponseEventArgs as its only
 * parameter.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnConfigureCollisionDetectionResponse {
        void OnConfigureCollisionDetectionResponse( ConfigureCollisionDetectionResponseEventArgs args );
    }
}
