/*
 * A stabilization on/off request driven by the isEnabled bool, as a void call or a Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetStabilizationCommand {
        void SetStabilization( bool isEnabled );
        Task SetStabilizationAsync( bool isEnabled );
    }
}
