/*
 * A chassis ID request for a byte targetId, in void and Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IGetChassisIdTargetCommand {
        void GetChassisId( byte targetId );
        Task GetChassisIdAsync( byte targetId );
    }
}
