/*
 * Both forms take a byte instance selector followed by a byte array of addresses, passed as given.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public interface II2CScanCommand
    {
        void I2CScan(byte twiInstance, byte[] twiAddress);
        Task I2CScanAsync(byte twiInstance, byte[] twiAddress);
    }
}
