/*
 * Red, green, blue and then targetId are all bytes, so the compiler does not check their order.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetMainLedTargetCommand {
        void SetMainLed( byte red, byte green, byte blue, byte targetId );
        Task SetMainLedAsync( byte red, byte green, byte blue, byte targetId );
    }
}
