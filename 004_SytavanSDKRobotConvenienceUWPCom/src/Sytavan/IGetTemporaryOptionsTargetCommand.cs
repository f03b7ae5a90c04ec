/*
 * A temporary options read request for a byte targetId, with void and Task overloads.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IGetTemporaryOptionsTargetCommand {
        void GetTemporaryOptions( byte targetId );
        Task GetTemporaryOptionsAsync( byte targetId );
    }
}
