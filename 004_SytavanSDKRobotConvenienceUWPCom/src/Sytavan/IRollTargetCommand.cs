/*
 * A targeted roll with the same parameters as IRollCommand, reusing the RollModes and ReverseFlags
 * declared there, then the byte targetId.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IRollTargetCommand {
        void Roll( byte velocity, short heading, RollModes state, ReverseFlags reverseFlag, byte targetId );
        Task RollAsync( byte velocity, short heading, RollModes state, ReverseFlags reverseFlag, byte targetId );
    }
}
