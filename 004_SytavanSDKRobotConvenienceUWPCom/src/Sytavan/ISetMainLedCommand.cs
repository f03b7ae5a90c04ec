/*
 * A main LED color request with three byte channels, red, green and blue, each from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetMainLedCommand {
        void SetMainLed( byte red, byte green, byte blue );
        Task SetMainLedAsync( byte red, byte green, byte blue );
    }
}
