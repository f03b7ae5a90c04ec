/*
 * An SOS message request for a byte targetId, in void and Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetSosMessageTargetCommand {
        void GetSosMessage( byte targetId );
        Task GetSosMessageAsync( byte targetId );
    }
}
