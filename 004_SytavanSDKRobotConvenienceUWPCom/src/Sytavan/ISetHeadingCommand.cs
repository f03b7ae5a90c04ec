/*
 * A heading request that takes an unsigned ushort, unlike the signed short heading that Roll
 * takes.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetHeadingCommand {
        void SetHeading( ushort heading );
        Task SetHeadingAsync( ushort heading );
    }
}
