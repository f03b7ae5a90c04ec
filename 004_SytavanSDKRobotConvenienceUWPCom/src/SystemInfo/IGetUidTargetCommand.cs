/*
 * A UID request for a byte targetId, in void and Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetUidTargetCommand {
        void GetUid( byte targetId );
        Task GetUidAsync( byte targetId );
    }
}
