/*
 * Collision detection setup that takes five bytes: xThreshold, xSpeed, yThreshold, ySpeed, then
 * deadTime. All share one type, so a misordered argument still compiles.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    public interface IConfigureCollisionDetectionCommand
    {
        void ConfigureCollisionDetection(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime);
        Task ConfigureCollisionDetectionAsync(byte xThreshold, byte xSpeed, byte yThreshold, byte ySpeed, byte deadTime);
    }
}
