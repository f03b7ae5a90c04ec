/*
 * Same parameterless query as the untargeted form, but each of the two methods takes a byte
 * targetId.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public interface IGetVersionForUpdatableProcessorsTargetCommand
    {
        void GetVersionForUpdatableProcessors(byte targetId);
        Task GetVersionForUpdatableProcessorsAsync(byte targetId);
    }
}
