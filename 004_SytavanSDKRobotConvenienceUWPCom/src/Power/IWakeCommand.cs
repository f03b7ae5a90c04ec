/*
 * Blocking and Task-returning forms of one call that takes no arguments.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IWakeCommand
    {
        void Wake();
        Task WakeAsync();
    }
}
