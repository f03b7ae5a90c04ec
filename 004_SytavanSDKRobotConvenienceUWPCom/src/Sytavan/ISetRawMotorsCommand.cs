/*
 * A raw motor request that gives each side its own RawMotorModes and byte speed, the left pair
 * first and then the right.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetRawMotorsCommand {
        void SetRawMotors( RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed );
        Task SetRawMotorsAsync( RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed );
    }
    /// <summary>
    /// The modes are pinned to 0x00 through 0x04, so reordering members keeps their numbers;
    /// IRollCommand also declares an Off member, so qualify it when both enums are in scope.
    /// </summary>
    public enum RawMotorModes {
        Off = 0x00,
        Forward = 0x01,
        Reverse = 0x02,
        Brake = 0x03,
        Ignore = 0x04
    };
}
