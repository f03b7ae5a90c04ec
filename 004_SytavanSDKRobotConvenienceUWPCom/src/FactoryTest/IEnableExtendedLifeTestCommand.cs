/*
 * Declares one operation in two forms, a blocking void call and a Task-returning call, both taking
 * a single bool flag.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface IEnableExtendedLifeTestCommand
    {
        void EnableExtendedLifeTest(bool isEnabled);
        Task EnableExtendedLifeTestAsync(bool isEnabled);
    }
}
