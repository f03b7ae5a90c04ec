/*
 * Gyro activity threshold setter that takes a float, offered as a void call or an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISetGyroActivityThresholdCommand
    {
        void SetGyroActivityThreshold(float threshold);
        Task SetGyroActivityThresholdAsync(float threshold);
    }
}
