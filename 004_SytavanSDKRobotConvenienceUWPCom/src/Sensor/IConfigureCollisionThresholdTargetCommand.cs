/*
 * Same pair as IConfigureCollisionThresholdCommand, with the two bytes in the same order and then
 * a third byte, targetId.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IConfigureCollisionThresholdTargetCommand
    {
        void ConfigureCollisionThreshold(byte sensitvitylevel, byte thresholdvalue, byte targetId);
        Task ConfigureCollisionThresholdAsync(byte sensitvitylevel, byte thresholdvalue, byte targetId);
    }
}
