/*
 * A model number request for a byte targetId, in void and Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetModelNumberTargetCommand {
        void GetModelNumber( byte targetId );
        Task GetModelNumberAsync( byte targetId );
    }
}
