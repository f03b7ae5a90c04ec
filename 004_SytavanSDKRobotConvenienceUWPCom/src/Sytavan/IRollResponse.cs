/*
 * Roll replies reach subscribers as RollResponseEventArgs; IOnRollResponse takes the same type.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IRollResponse {
        event EventHandler<RollResponseEventArgs> RollResponseHandler;
    }
}
