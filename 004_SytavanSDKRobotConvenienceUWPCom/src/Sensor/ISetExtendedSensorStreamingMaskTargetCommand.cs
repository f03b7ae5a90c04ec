/*
 * Extended streaming mask setter that takes the uint dataMask, then a targetId byte, in void and
 * Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISetExtendedSensorStreamingMaskTargetCommand
    {
        void SetExtendedSensorStreamingMask(uint dataMask, byte targetId);
        Task SetExtendedSensorStreamingMaskAsync(uint dataMask, byte targetId);
    }
}
