/*
 * Same pair as IGetBatteryCalibrationSlopeAndInterceptCommand, taking only a byte targetId from 0
 * to 255.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetBatteryCalibrationSlopeAndInterceptTargetCommand
    {
        void GetBatteryCalibrationSlopeAndIntercept(byte targetId);
        Task GetBatteryCalibrationSlopeAndInterceptAsync(byte targetId);
    }
}
