/*
 * Extended streaming mask query addressed by a targetId byte, in void and Task forms with the same
 * argument.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetExtendedSensorStreamingMaskTargetCommand
    {
        void GetExtendedSensorStreamingMask(byte targetId);
        Task GetExtendedSensorStreamingMaskAsync(byte targetId);
    }
}
