/*
 * Accelerometer activity threshold setter that takes a float, in void and Task forms. The contract
 * itself enforces no range.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISetAccelerometerActivityThresholdCommand
    {
        void SetAccelerometerActivityThreshold(float threshold);
        Task SetAccelerometerActivityThresholdAsync(float threshold);
    }
}
