/*
 * Same two calls as the untargeted form, each with a trailing byte targetId that selects one of up
 * to 256 targets.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IEnableExtendedLifeTestTargetCommand
    {
        void EnableExtendedLifeTest(bool isEnabled, byte targetId);
        Task EnableExtendedLifeTestAsync(bool isEnabled, byte targetId);
    }
}
