/*
 * Sensor streaming mask setter that takes a ushort interval (0–65535), a byte packetCount and a
 * uint dataMask, in void and Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISetSensorStreamingMaskCommand
    {
        void SetSensorStreamingMask(ushort interval, byte packetCount, uint dataMask);
        Task SetSensorStreamingMaskAsync(ushort interval, byte packetCount, uint dataMask);
    }
}
