/*
 * Targeted ClearSosMessage overloads; targetId is a byte, so a target id ranges from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IClearSosMessageTargetCommand {
        void ClearSosMessage( byte targetId );
        Task ClearSosMessageAsync( byte targetId );
    }
}
