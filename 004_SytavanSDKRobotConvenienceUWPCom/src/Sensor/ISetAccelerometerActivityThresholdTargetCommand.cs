/*
 * Accelerometer activity threshold setter with a float threshold followed by a targetId byte, in
 * void and Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISetAccelerometerActivityThresholdTargetCommand
    {
        void SetAccelerometerActivityThreshold(float threshold, byte targetId);
        Task SetAccelerometerActivityThresholdAsync(float threshold, byte targetId);
    }
}
