/*
 * A manufacturing date request addressed to a byte targetId, as a void call or a Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetManufacturingDateTargetCommand {
        void GetManufacturingDate( byte targetId );
        Task GetManufacturingDateAsync( byte targetId );
    }
}
