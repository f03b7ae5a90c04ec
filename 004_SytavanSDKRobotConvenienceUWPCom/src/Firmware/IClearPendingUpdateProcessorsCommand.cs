/*
 * Takes a byte array of processor ids, passed whole, on both the void form and the Task form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public interface IClearPendingUpdateProcessorsCommand
    {
        void ClearPendingUpdateProcessors(byte[] processorIds);
        Task ClearPendingUpdateProcessorsAsync(byte[] processorIds);
    }
}
