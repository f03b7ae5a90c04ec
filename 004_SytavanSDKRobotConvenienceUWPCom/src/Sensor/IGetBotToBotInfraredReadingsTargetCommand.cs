/*
 * Same infrared readings request as the argument-free form, with a targetId byte added to both the
 * void and the Task methods.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor
{
    public interface IGetBotToBotInfraredReadingsTargetCommand
    {
        void GetBotToBotInfraredReadings(byte targetId);
        Task GetBotToBotInfraredReadingsAsync(byte targetId);
    }
}
