/*
 * The byte brightness comes first and the byte targetId second; swapping them still compiles, so
 * keep this order.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetBackLedBrightnessTargetCommand {
        void SetBackLedBrightness( byte brightness, byte targetId );
        Task SetBackLedBrightnessAsync( byte brightness, byte targetId );
    }
}
