/*
 * Rgbc sensor values request with no arguments, callable as void or as an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetRgbcSensorValuesCommand
    {
        void GetRgbcSensorValues();
        Task GetRgbcSensorValuesAsync();
    }
}
