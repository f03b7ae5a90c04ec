/*
 * A targeted motion timeout: ushort timeout, then byte targetId, with void and Task overloads.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetMotionTimeoutTargetCommand {
        void SetMotionTimeout( ushort timeout, byte targetId );
        Task SetMotionTimeoutAsync( ushort timeout, byte targetId );
    }
}
