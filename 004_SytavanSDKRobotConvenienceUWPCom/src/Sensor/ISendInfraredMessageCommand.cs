/*
 * Infrared send that takes a code byte, then front, left, right and rear strength bytes, each
 * limited to 0–255 by its type. The void and Task forms share this order.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISendInfraredMessageCommand
    {
        void SendInfraredMessage(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength);
        Task SendInfraredMessageAsync(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength);
    }
}
