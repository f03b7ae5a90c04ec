/*
 * Same pair as IEnableColorDetectionNotifyCommand, with the flag, interval and threshold in the
 * same order and then a byte targetId.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableColorDetectionNotifyTargetCommand
    {
        void EnableColorDetectionNotify(bool isEnabled, ushort interval, byte minimumConfidenceThreshold, byte targetId);
        Task EnableColorDetectionNotifyAsync(bool isEnabled, ushort interval, byte minimumConfidenceThreshold, byte targetId);
    }
}
