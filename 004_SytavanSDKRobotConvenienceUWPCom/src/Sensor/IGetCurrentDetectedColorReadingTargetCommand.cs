/*
 * Color reading request that takes a targetId byte, with matching void and Task-returning methods.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetCurrentDetectedColorReadingTargetCommand
    {
        void GetCurrentDetectedColorReading(byte targetId);
        Task GetCurrentDetectedColorReadingAsync(byte targetId);
    }
}
