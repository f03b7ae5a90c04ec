/*
 * A persistent options read request for a byte targetId, with void and Task overloads.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IGetPersistentOptionsTargetCommand {
        void GetPersistentOptions( byte targetId );
        Task GetPersistentOptionsAsync( byte targetId );
    }
}
