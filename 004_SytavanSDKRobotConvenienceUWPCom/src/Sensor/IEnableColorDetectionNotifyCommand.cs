/*
 * Blocking and Task-returning forms of one call that take a flag, a ushort interval (0–65535) and
 * a byte confidence threshold.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IEnableColorDetectionNotifyCommand
    {
        void EnableColorDetectionNotify(bool isEnabled, ushort interval, byte minimumConfidenceThreshold);
        Task EnableColorDetectionNotifyAsync(bool isEnabled, ushort interval, byte minimumConfidenceThreshold);
    }
}
