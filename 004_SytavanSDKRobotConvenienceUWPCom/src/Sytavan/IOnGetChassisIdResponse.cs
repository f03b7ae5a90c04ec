/*
 * An internal callback that shares GetChassisIdResponseEventArgs with the public
 * IGetChassisIdResponse event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnGetChassisIdResponse {
        void OnGetChassisIdResponse( GetChassisIdResponseEventArgs args );
    }
}
