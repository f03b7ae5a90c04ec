/*
 * Blocking and Task-returning forms of one call, each taking a single isEnabled flag.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableAccelerometerActivityNotifyCommand
    {
        void EnableAccelerometerActivityNotify(bool isEnabled);
        Task EnableAccelerometerActivityNotifyAsync(bool isEnabled);
    }
}
