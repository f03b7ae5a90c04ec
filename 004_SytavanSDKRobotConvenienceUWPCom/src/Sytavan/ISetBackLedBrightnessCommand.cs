/*
 * A back LED brightness request; brightness is a byte, so it runs from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetBackLedBrightnessCommand {
        void SetBackLedBrightness( byte brightness );
        Task SetBackLedBrightnessAsync( byte brightness );
    }
}
