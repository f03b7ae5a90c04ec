/*
 * Infrared send with the same code and front, left, right and rear strengths as the untargeted
 * form, plus targetId last. All six are bytes, so a swapped argument still compiles and order
 * matters.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface ISendInfraredMessageTargetCommand
    {
        void SendInfraredMessage(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength, byte targetId);
        Task SendInfraredMessageAsync(byte infraredCode, byte frontStrength, byte leftStrength, byte rightStrength, byte rearStrength, byte targetId);
    }
}
