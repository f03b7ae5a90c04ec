/*
 * Takes a byte targetId as the only argument on both the void form and the Task form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public interface IGetPendingUpdateFlagsTargetCommand
    {
        void GetPendingUpdateFlags(byte targetId);
        Task GetPendingUpdateFlagsAsync(byte targetId);
    }
}
