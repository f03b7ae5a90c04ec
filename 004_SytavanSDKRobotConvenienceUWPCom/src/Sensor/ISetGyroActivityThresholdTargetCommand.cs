/*
 * Gyro activity threshold setter with a float threshold, then a targetId byte, in both void and
 * Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISetGyroActivityThresholdTargetCommand
    {
        void SetGyroActivityThreshold(float threshold, byte targetId);
        Task SetGyroActivityThresholdAsync(float threshold, byte targetId);
    }
}
