using Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Public surface of the R2-D2 and R2-Q5 toys: their commands, responses and notifications, and controls.
    /// </summary>
    public interface IR2Toy :
        ISytavanV2Toy,
        IGetSecondaryMainAppVersionTargetCommand,
        IGetSecondaryMainAppVersionCommand,
        IGetSecondaryMainAppVersionResponse,
        IGetSecondaryMainAppVersionNotify,
        IEnableBatteryStateChangedNotifyTargetCommand,
        IEnableBatteryStateChangedNotifyCommand,
        IEnableBatteryStateChangedNotifyResponse,
        IBatteryStateChangedNotify,
        IPlayAnimationTargetCommand,
        IPlayAnimationCommand,
        IPlayAnimationResponse,
        IPlayAnimationCompleteNotify,
        IStopAnimationTargetCommand,
        IStopAnimationCommand,
        IStopAnimationResponse,
        IPerformLegActionTargetCommand,
        IPerformLegActionCommand,
        ISetHeadPositionTargetCommand,
        ISetHeadPositionCommand,
        IGetHeadPositionTargetCommand,
        IGetHeadPositionCommand,
        IGetHeadPositionResponse,
        ISetLegPositionTargetCommand,
        ISetLegPositionCommand,
        IGetLegPositionTargetCommand,
        IGetLegPositionCommand,
        IGetLegPositionResponse,
        IGetLegActionTargetCommand,
        IGetLegActionCommand,
        IGetLegActionResponse,
        IEnableLegActionNotifyTargetCommand,
        IEnableLegActionNotifyCommand,
        IEnableLegActionNotifyResponse,
        ILegActionCompleteNotify,
        IEnableIdleAnimationsTargetCommand,
        IEnableIdleAnimationsCommand,
        IEnableIdleAnimationsResponse,
        IEnableTrophyModeTargetCommand,
        IEnableTrophyModeCommand,
        IEnableTrophyModeResponse,
        IGetTrophyModeEnabledTargetCommand,
        IGetTrophyModeEnabledCommand,
        IGetTrophyModeEnabledResponse,
        ISetAllLedsWith16BitMaskTargetCommand,
        ISetAllLedsWith16BitMaskCommand,
        ISetAllLedsWith16BitMaskResponse,
        IPlayAudioFileTargetCommand,
        IPlayAudioFileCommand,
        IPlayAudioFile,
        ISetAudioVolumeTargetCommand,
        ISetAudioVolumeCommand,
        ISetAudioVolumeResponse,
        IStopAllAudioTargetCommand,
        IStopAllAudioCommand,
        IStopAllAudioResponse,
        IGetAudioVolumeTargetCommand,
        IGetAudioVolumeCommand,
        IGetAudioVolumeResponse
    {
    }
}
