/*
 * A last error info request in void and awaitable Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetLastErrorInfoCommand {
        void GetLastErrorInfo();
        Task GetLastErrorInfoAsync();
    }
}
