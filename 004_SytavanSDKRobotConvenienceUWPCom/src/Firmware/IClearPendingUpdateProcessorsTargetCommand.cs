/*
 * Same byte array of processor ids as the untargeted call, followed by a byte targetId on both the
 * void and the Task form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public interface IClearPendingUpdateProcessorsTargetCommand
    {
        void ClearPendingUpdateProcessors(byte[] processorIds, byte targetId);
        Task ClearPendingUpdateProcessorsAsync(byte[] processorIds, byte targetId);
    }
}
