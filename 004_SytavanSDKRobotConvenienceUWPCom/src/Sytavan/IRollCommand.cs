/*
 * A roll request that takes a byte velocity from 0 to 255, a signed short heading, a RollModes
 * state and a ReverseFlags flag, as a void call or a Task. Both enums are declared here and reused
 * by IRollTargetCommand.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IRollCommand {
        void Roll( byte velocity, short heading, RollModes state, ReverseFlags reverseFlag );
        Task RollAsync( byte velocity, short heading, RollModes state, ReverseFlags reverseFlag );
    }
    public enum RollModes {
        Stop = 0,
        Go = 1,
        Calibrate = 2
    }

    public enum ReverseFlags {
        Off = 0,
        On = 1
    }
}
