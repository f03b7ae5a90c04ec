using Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Display;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Public surface of the SytavanBoltPlusToy: its commands, their responses and notifications, and its controls.
    /// </summary>
    public interface ISytavanBoltPlusToy :
        ISytavanMatrixToy,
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
        IForceBleDisconnectTargetCommand,
        IForceBleDisconnectCommand,
        IForceBleDisconnectResponse,
        IEnableAnimationCompleteAsyncsCommand,
        IEnableAnimationCompleteAsyncsResponse,
        IEnableDisplayProtectionAsyncsCommand,
        IEnableDisplayProtectionAsyncsResponse,
        IGetAnimationCompleteStatusCommand,
        IGetAnimationCompleteStatusResponse,
        IAnimationCompleteAsync,
        IDisplayProtectionChangedAsync,
        ISetDisplayColorTargetCommand,
        ISetDisplayColorCommand,
        ISetDisplayColorResponse,
        ISetDisplayTextTargetCommand,
        ISetDisplayTextCommand,
        ISetDisplayTextResponse,
        ISetDisplayRotationTargetCommand,
        ISetDisplayRotationCommand,
        ISetDisplayRotationResponse,
        ISetAnimationIdAndLoopingTargetCommand,
        ISetAnimationIdAndLoopingCommand,
        ISetAnimationIdAndLoopingResponse,
        ISetDisplayLiveSensorDataTargetCommand,
        ISetDisplayLiveSensorDataCommand,
        ISetDisplayLiveSensorDataResponse
    {
    }
}
