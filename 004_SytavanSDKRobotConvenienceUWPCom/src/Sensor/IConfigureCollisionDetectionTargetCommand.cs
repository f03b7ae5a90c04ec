/*
 * Same pair as IConfigureCollisionDetectionCommand, with the five configuration bytes in the same
 * order and then a byte targetId as the sixth argument.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IConfigureCollisionDetectionTargetCommand
    {
        void ConfigureCollisionDetection(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime, byte targetId);
        Task ConfigureCollisionDetectionAsync(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime, byte targetId);
    }
}
