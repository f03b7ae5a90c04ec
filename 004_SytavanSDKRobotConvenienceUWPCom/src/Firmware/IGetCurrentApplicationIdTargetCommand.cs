/*
 * Takes only a byte targetId, as both a blocking void method and an awaitable Task method.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public interface IGetCurrentApplicationIdTargetCommand
    {
        void GetCurrentApplicationId(byte targetId);
        Task GetCurrentApplicationIdAsync(byte targetId);
    }
}
