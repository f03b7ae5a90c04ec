/*
 * An internal callback that takes RollResponseEventArgs, the type the public IRollResponse event
 * carries.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnRollResponse {
        void OnRollResponse( RollResponseEventArgs args );
    }
}
