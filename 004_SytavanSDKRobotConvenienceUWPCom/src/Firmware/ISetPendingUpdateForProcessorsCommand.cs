/*
 * Takes a byte array of processor ids, passed whole, on both the blocking void form and the Task
 * form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public interface ISetPendingUpdateForProcessorsCommand
    {
        void SetPendingUpdateForProcessors(byte[] processorIds);
        Task SetPendingUpdateForProcessorsAsync(byte[] processorIds);
    }
}
