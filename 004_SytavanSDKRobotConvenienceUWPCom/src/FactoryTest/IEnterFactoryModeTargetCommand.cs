/*
 * Matches the untargeted call but adds a byte targetId after securityResponse on both the void and
 * the Task form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IEnterFactoryModeTargetCommand
    {
        void EnterFactoryMode(uint securityResponse, byte targetId);
        Task EnterFactoryModeAsync(uint securityResponse, byte targetId);
    }
}
