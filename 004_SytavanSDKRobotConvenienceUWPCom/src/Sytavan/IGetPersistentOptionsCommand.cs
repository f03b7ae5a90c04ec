/*
 * A persistent options read request, the counterpart to SetPersistentOptions, as a void call or a
 * Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IGetPersistentOptionsCommand {
        void GetPersistentOptions();
        Task GetPersistentOptionsAsync();
    }
}
