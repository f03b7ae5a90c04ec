/*
 * Adds a single byte targetId to both the void form and the Task form of the call.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IGetChassisIdTargetCommand
    {
        void GetChassisId(byte targetId);
        Task GetChassisIdAsync(byte targetId);
    }
}
