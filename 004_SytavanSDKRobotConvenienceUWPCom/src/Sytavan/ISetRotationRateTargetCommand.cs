/*
 * The byte rotationRate comes first and the byte targetId second; both are bytes, so the compiler
 * does not check their order.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetRotationRateTargetCommand {
        void SetRotationRate( byte rotationRate, byte targetId );
        Task SetRotationRateAsync( byte rotationRate, byte targetId );
    }
}
