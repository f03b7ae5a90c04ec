/*
 * A targeted heading request: ushort heading, then byte targetId, in void and Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetHeadingTargetCommand {
        void SetHeading( ushort heading, byte targetId );
        Task SetHeadingAsync( ushort heading, byte targetId );
    }
}
