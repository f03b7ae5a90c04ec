/*
 * Targeted raw motors: left mode and speed, right mode and speed, then byte targetId;
 * RawMotorModes comes from ISetRawMotorsCommand's file.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface ISetRawMotorsTargetCommand {
        void SetRawMotors( RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed, byte targetId );
        Task SetRawMotorsAsync( RawMotorModes leftMode, byte leftSpeed, RawMotorModes rightMode, byte rightSpeed, byte targetId );
    }
}
