/*
 * Rgbc sensor values request addressed by a targetId byte, in void and Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetRgbcSensorValuesTargetCommand
    {
        void GetRgbcSensorValues(byte targetId);
        Task GetRgbcSensorValuesAsync(byte targetId);
    }
}
