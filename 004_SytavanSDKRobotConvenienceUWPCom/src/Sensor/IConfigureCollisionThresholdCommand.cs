/*
 * Blocking and Task-returning forms of one call that takes two bytes, sensitvitylevel and
 * thresholdvalue, each from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IConfigureCollisionThresholdCommand
    {
        void ConfigureCollisionThreshold(byte sensitvitylevel, byte thresholdvalue);
        Task ConfigureCollisionThresholdAsync(byte sensitvitylevel, byte thresholdvalue);
    }
}
