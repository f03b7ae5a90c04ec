/*
 * Blocking and Task-returning forms of one call that take a SensitivityLevels value and a ushort
 * deadTime.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IConfigureSensitivityBasedCollisionDetectionCommand
    {
        /// <summary>
        /// Unlike the byte deadTime in IConfigureCollisionDetectionCommand, this one is a ushort
        /// and ranges from 0 to 65535.
        /// </summary>
        void ConfigureSensitivityBasedCollisionDetection(SensitivityLevels sensitivity, ushort deadTime);
        Task ConfigureSensitivityBasedCollisionDetectionAsync(SensitivityLevels sensitivity, ushort deadTime);
    }
}
