/*
 * An internal callback that takes SelfLevelResponseEventArgs, the type the public
 * ISelfLevelResponse event carries.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnSelfLevelResponse {
        void OnSelfLevelResponse( SelfLevelResponseEventArgs args );
    }
}
