/*
 * Streaming mask setter with interval, packetCount and dataMask as in the untargeted form, then a
 * targetId byte. The void and Task forms share this order.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISetSensorStreamingMaskTargetCommand
    {
        void SetSensorStreamingMask(ushort interval, byte packetCount, uint dataMask, byte targetId);
        Task SetSensorStreamingMaskAsync(ushort interval, byte packetCount, uint dataMask, byte targetId);
    }
}
