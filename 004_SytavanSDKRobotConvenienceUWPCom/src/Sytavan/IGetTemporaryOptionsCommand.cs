/*
 * A temporary options read request, the counterpart to SetTemporaryOptions, as a void call or a
 * Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IGetTemporaryOptionsCommand {
        void GetTemporaryOptions();
        Task GetTemporaryOptionsAsync();
    }
}
