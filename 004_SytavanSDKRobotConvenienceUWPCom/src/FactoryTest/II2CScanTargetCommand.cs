/*
 * Same instance byte and address array as the untargeted scan, followed by a byte targetId on each
 * form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface II2CScanTargetCommand
    {
        void I2CScan(byte twiInstance, byte[] twiAddress, byte targetId);
        Task I2CScanAsync(byte twiInstance, byte[] twiAddress, byte targetId);
    }
}
