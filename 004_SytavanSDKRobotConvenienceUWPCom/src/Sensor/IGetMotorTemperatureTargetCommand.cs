/*
 * Motor temperature request that takes the MotorIndexes value first and the targetId byte second,
 * in void and Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetMotorTemperatureTargetCommand
    {
        void GetMotorTemperature(MotorIndexes motorIndex, byte targetId);
        Task GetMotorTemperatureAsync(MotorIndexes motorIndex, byte targetId);
    }
}
