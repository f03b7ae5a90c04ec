/*
 * A targeted stabilization toggle: bool isEnabled first, byte targetId last, with void and Task
 * overloads.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetStabilizationTargetCommand {
        void SetStabilization( bool isEnabled, byte targetId );
        Task SetStabilizationAsync( bool isEnabled, byte targetId );
    }
}
