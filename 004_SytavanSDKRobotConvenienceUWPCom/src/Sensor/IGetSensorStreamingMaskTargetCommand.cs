/*
 * Sensor streaming mask query that takes a targetId byte, with void and Task methods.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetSensorStreamingMaskTargetCommand
    {
        void GetSensorStreamingMask(byte targetId);
        Task GetSensorStreamingMaskAsync(byte targetId);
    }
}
