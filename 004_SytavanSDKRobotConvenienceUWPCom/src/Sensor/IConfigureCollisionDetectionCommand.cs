/*
 * Blocking and Task-returning forms of one call that take five bytes, so each value is limited to
 * 0–255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IConfigureCollisionDetectionCommand
    {
        /// <summary>
        /// The arguments are ordered as an X threshold and speed, a Y threshold and speed, and then
        /// deadTime.
        /// </summary>
        void ConfigureCollisionDetection(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime);
        Task ConfigureCollisionDetectionAsync(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime);
    }
}
