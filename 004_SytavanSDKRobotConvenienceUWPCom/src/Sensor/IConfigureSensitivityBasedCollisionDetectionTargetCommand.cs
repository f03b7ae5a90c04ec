/*
 * Same pair as IConfigureSensitivityBasedCollisionDetectionCommand, keeping the SensitivityLevels
 * value and the ushort deadTime, and adding a byte targetId from 0 to 255 as the last argument.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IConfigureSensitivityBasedCollisionDetectionTargetCommand
    {
        void ConfigureSensitivityBasedCollisionDetection(SensitivityLevels sensitivity, ushort deadTime, byte targetId);
        Task ConfigureSensitivityBasedCollisionDetectionAsync(SensitivityLevels sensitivity, ushort deadTime, byte targetId);
    }
}
