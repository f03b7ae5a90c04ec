/*
 * Motor temperature request for one motor chosen by MotorIndexes, left (0) or right (1), in void
 * and Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetMotorTemperatureCommand
    {
        void GetMotorTemperature(MotorIndexes motorIndex);
        Task GetMotorTemperatureAsync(MotorIndexes motorIndex);
    }
}
