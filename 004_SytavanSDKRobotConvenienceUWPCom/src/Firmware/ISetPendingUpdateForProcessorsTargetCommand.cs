/*
 * Same byte array of processor ids as the untargeted call, followed by a byte targetId, on both
 * the void and the Task method.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public interface ISetPendingUpdateForProcessorsTargetCommand
    {
        void SetPendingUpdateForProcessors(byte[] processorIds, byte targetId);
        Task SetPendingUpdateForProcessorsAsync(byte[] processorIds, byte targetId);
    }
}
