/*
 * Takes only a byte targetId, offered as both a void method and a Task method.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public interface IGetPendingUpdateForProcessorsTargetCommand
    {
        void GetPendingUpdateForProcessors(byte targetId);
        Task GetPendingUpdateForProcessorsAsync(byte targetId);
    }
}
