/*
 * A motion timeout request with a ushort timeout from 0 to 65535.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetMotionTimeoutCommand {
        void SetMotionTimeout( ushort timeout );
        Task SetMotionTimeoutAsync( ushort timeout );
    }
}
