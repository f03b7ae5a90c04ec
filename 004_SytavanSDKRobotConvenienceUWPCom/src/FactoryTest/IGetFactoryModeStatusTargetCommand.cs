/*
 * Takes a byte targetId as the sole argument on both the synchronous and the Task-returning form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IGetFactoryModeStatusTargetCommand
    {
        void GetFactoryModeStatus(byte targetId);
        Task GetFactoryModeStatusAsync(byte targetId);
    }
}
