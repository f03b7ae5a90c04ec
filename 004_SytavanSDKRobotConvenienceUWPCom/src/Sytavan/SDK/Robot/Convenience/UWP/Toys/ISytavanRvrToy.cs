using Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Public surface of the SytavanRvrToy: its commands, their responses and notifications, and its controls.
    /// </summary>
    public interface ISytavanRvrToy :
        ISytavanInfraredToy,
        IGetChassisIdTargetCommand,
        IGetChassisIdCommand,
        IGetChassisIdResponse,
        IDriveRcNormalizedTargetCommand,
        IDriveRcNormalizedCommand,
        IDriveRcNormalizedResponse,
        IDriveDistanceAtYawNormalizedTargetCommand,
        IDriveDistanceAtYawNormalizedCommand,
        IDriveDistanceAtYawNormalizedResponse,
        IDriveTimeAtYawNormalizedTargetCommand,
        IDriveTimeAtYawNormalizedCommand,
        IDriveTimeAtYawNormalizedResponse,
        IReachedEndDriveToDistanceAsync,
        IReachedEndDriveForTimeAsync,
        IConfigureCollisionThresholdTargetCommand,
        IConfigureCollisionThresholdCommand,
        IConfigureCollisionThresholdResponse,
        IConfigureSensitivityBasedCollisionDetectionTargetCommand,
        IConfigureSensitivityBasedCollisionDetectionCommand,
        IConfigureSensitivityBasedCollisionDetectionResponse,
        IEnableSensitivityBasedCollisionDetectionNotifyTargetCommand,
        IEnableSensitivityBasedCollisionDetectionNotifyCommand,
        IEnableSensitivityBasedCollisionDetectionNotifyResponse,
        ISensitivityBasedCollisionDetectedNotify,
        ISetAllLedsWith32BitMaskTargetCommand,
        ISetAllLedsWith32BitMaskCommand,
        ISetAllLedsWith32BitMaskResponse,
        IEnableEfuseTargetCommand,
        IEnableEfuseCommand,
        IEnableEfuseResponse,
        IEfuseFaultOccurredNotify,
        IGetEfuseFaultStatusTargetCommand,
        IGetEfuseFaultStatusCommand,
        IGetEfuseFaultStatusResponse,
        IEnableMotorFaultNotifyTargetCommand,
        IEnableMotorFaultNotifyCommand,
        IEnableMotorFaultNotifyResponse,
        IMotorFaultNotify,
        IEnableMotorStallNotifyTargetCommand,
        IEnableMotorStallNotifyCommand,
        IEnableMotorStallNotifyResponse,
        IMotorStallNotify,
        IGetMotorFaultStateTargetCommand,
        IGetMotorFaultStateCommand,
        IGetMotorFaultStateResponse,
        IEnableMotorCurrentNotifyTargetCommand,
        IEnableMotorCurrentNotifyCommand,
        IEnableMotorCurrentNotifyResponse,
        IMotorCurrentNotify,
        IEnableMotorThermalProtectionStatusNotifyTargetCommand,
        IEnableMotorThermalProtectionStatusNotifyCommand,
        IEnableMotorThermalProtectionStatusNotifyResponse,
        IMotorThermalProtectionStatusNotify,
        IGetMotorTemperatureTargetCommand,
        IGetMotorTemperatureCommand,
        IGetMotorTemperatureResponse,
        IGetMotorThermalProtectionStatusTargetCommand,
        IGetMotorThermalProtectionStatusCommand,
        IGetMotorThermalProtectionStatusResponse,
        IEnableColorDetectionTargetCommand,
        IEnableColorDetectionCommand,
        IEnableColorDetectionResponse,
        IEnableColorDetectionNotifyTargetCommand,
        IEnableColorDetectionNotifyCommand,
        IEnableColorDetectionNotifyResponse,
        IColorDetectionNotify,
        IGetCurrentDetectedColorReadingTargetCommand,
        IGetCurrentDetectedColorReadingCommand,
        IGetCurrentDetectedColorReadingResponse,
        ISetActiveColorPaletteTargetCommand,
        ISetActiveColorPaletteCommand,
        ISetActiveColorPaletteResponse
    {
    }
}
