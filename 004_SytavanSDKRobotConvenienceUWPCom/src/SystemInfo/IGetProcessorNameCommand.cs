/*
 * A processor name request in void and awaitable Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetProcessorNameCommand {
        void GetProcessorName();
        Task GetProcessorNameAsync();
    }
}
