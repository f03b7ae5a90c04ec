/*
 * Robot-to-robot infrared evading stop with no arguments, in void and Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IStopRobotToRobotInfraredEvadingCommand
    {
        void StopRobotToRobotInfraredEvading();
        Task StopRobotToRobotInfraredEvadingAsync();
    }
}
