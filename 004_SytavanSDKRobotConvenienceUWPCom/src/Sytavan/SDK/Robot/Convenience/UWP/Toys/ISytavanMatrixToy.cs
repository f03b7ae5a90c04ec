using Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Public surface shared by BOLT and BOLT+: that of ISytavanInfraredToy plus the compressed frame player of the LED matrix.
    /// </summary>
    public interface ISytavanMatrixToy :
        ISytavanInfraredToy,
        Controls.IToyMatrixAnimationControl,
        ISetCompressedFramePlayerOneColorTargetCommand,
        ISetCompressedFramePlayerOneColorCommand,
        ISetCompressedFramePlayerOneColorResponse,
        ISetCompressedFramePlayerPixelTargetCommand,
        ISetCompressedFramePlayerPixelCommand,
        ISetCompressedFramePlayerPixelResponse,
        ISetCompressedFramePlayerSingleCharacterTargetCommand,
        ISetCompressedFramePlayerSingleCharacterCommand,
        ISetCompressedFramePlayerSingleCharacterResponse,
        ISetCompressedFramePlayerTextScrollingTargetCommand,
        ISetCompressedFramePlayerTextScrollingCommand,
        ISetCompressedFramePlayerTextScrollingResponse,
        ISetCompressedFramePlayerTextScrollingNotify,
        ISetCompressedFramePlayerFrameRotationTargetCommand,
        ISetCompressedFramePlayerFrameRotationCommand,
        ISetCompressedFramePlayerFrameRotationResponse,
        IPlayCompressedFramePlayerAnimationTargetCommand,
        IPlayCompressedFramePlayerAnimationCommand,
        IPlayCompressedFramePlayerAnimationResponse,
        ISaveCompressedFramePlayerAnimationTargetCommand,
        ISaveCompressedFramePlayerAnimationCommand,
        ISaveCompressedFramePlayerAnimationResponse,
        ISaveCompressedFramePlayer64BitFrameTargetCommand,
        ISaveCompressedFramePlayer64BitFrameCommand,
        ISaveCompressedFramePlayer64BitFrameResponse,
        ICompressedFramePlayerAnimationCompleteNotify,
        IPlayCompressedFramePlayerAnimationWithLoopOptionTargetCommand,
        IPlayCompressedFramePlayerAnimationWithLoopOptionCommand,
        IPlayCompressedFramePlayerAnimationWithLoopOptionResponse,
        IPauseCompressedFramePlayerAnimationTargetCommand,
        IPauseCompressedFramePlayerAnimationCommand,
        IPauseCompressedFramePlayerAnimationResponse,
        IResumeCompressedFramePlayerAnimationTargetCommand,
        IResumeCompressedFramePlayerAnimationCommand,
        IResumeCompressedFramePlayerAnimationResponse,
        IResetCompressedFramePlayerAnimationTargetCommand,
        IResetCompressedFramePlayerAnimationCommand,
        IResetCompressedFramePlayerAnimationResponse,
        IOverrideCompressedFramePlayerAnimationGlobalSettingsTargetCommand,
        IOverrideCompressedFramePlayerAnimationGlobalSettingsCommand,
        IOverrideCompressedFramePlayerAnimationGlobalSettingsResponse
    {
    }
}
