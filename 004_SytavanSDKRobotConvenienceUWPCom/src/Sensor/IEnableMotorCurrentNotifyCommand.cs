/*
 * Blocking and Task-returning forms of one call that each take an isEnabled flag.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableMotorCurrentNotifyCommand
    {
        void EnableMotorCurrentNotify(bool isEnabled);
        Task EnableMotorCurrentNotifyAsync(bool isEnabled);
    }
}
