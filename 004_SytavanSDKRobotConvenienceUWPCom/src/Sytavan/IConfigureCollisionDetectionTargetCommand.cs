/*
 * Targeted collision detection setup that takes the same five bytes, xThreshold, xSpeed,
 * yThreshold, ySpeed and deadTime, then targetId as a sixth byte.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    public interface IConfigureCollisionDetectionTargetCommand
    {
        void ConfigureCollisionDetection(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime, byte targetId);
        Task ConfigureCollisionDetectionAsync(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime, byte targetId);
    }
}
