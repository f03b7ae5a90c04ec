/*
 * Blocking and Task-returning forms of one call that takes no arguments and returns no value
 * directly.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetAmbientLightSensorValueCommand
    {
        void GetAmbientLightSensorValue();
        Task GetAmbientLightSensorValueAsync();
    }
}
