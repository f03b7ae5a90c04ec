/*
 * Same pair as IGetBatteryVoltageCommand, taking only a byte targetId from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryVoltageTargetCommand
    {
        void GetBatteryVoltage(byte targetId);
        Task GetBatteryVoltageAsync(byte targetId);
    }
}
