/*
 * Same pair as ISetBatteryCalibrationSlopeAndInterceptCommand; the two float calibration values
 * come first and a byte targetId (0–255) comes last.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface ISetBatteryCalibrationSlopeAndInterceptTargetCommand
    {
        void SetBatteryCalibrationSlopeAndIntercept(float voltsPerAdcBit, float voltageOffset, byte targetId);
        Task SetBatteryCalibrationSlopeAndInterceptAsync(float voltsPerAdcBit, float voltageOffset, byte targetId);
    }
}
