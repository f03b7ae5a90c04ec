/*
 * Takes a single byte targetId on both forms, so up to 256 distinct targets can be addressed.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    public interface IGetAllUpdatableProcessorsTargetCommand
    {
        void GetAllUpdatableProcessors(byte targetId);
        Task GetAllUpdatableProcessorsAsync(byte targetId);
    }
}
