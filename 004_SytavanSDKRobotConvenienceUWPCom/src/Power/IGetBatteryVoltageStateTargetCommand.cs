/*
 * Same pair as IGetBatteryVoltageStateCommand, taking only a byte targetId from 0 to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryVoltageStateTargetCommand
    {
        void GetBatteryVoltageState(byte targetId);
        Task GetBatteryVoltageStateAsync(byte targetId);
    }
}
