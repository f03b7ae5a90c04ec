/*
 * A rotation rate request that takes a single byte from 0 to 255, as a void call or a Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetRotationRateCommand {
        void SetRotationRate( byte rotationRate );
        Task SetRotationRateAsync( byte rotationRate );
    }
}
