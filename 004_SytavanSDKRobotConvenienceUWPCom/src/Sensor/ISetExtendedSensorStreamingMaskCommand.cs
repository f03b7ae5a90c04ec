/*
 * Extended sensor streaming mask setter that takes a 32-bit uint dataMask, in void and awaitable
 * Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISetExtendedSensorStreamingMaskCommand
    {
        void SetExtendedSensorStreamingMask(uint dataMask);
        Task SetExtendedSensorStreamingMaskAsync(uint dataMask);
    }
}
