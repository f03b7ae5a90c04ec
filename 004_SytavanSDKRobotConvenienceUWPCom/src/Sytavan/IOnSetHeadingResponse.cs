/*
 * An internal callback that takes SetHeadingResponseEventArgs, the type the public
 * ISetHeadingResponse event carries.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnSetHeadingResponse {
        void OnSetHeadingResponse( SetHeadingResponseEventArgs args );
    }
}
