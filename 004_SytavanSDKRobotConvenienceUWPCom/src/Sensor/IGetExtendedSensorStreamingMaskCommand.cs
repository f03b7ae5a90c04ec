/*
 * Extended sensor streaming mask query with no arguments, as a void call or an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetExtendedSensorStreamingMaskCommand
    {
        void GetExtendedSensorStreamingMask();
        Task GetExtendedSensorStreamingMaskAsync();
    }
}
