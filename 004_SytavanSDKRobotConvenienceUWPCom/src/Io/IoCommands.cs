using System;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    /// <summary>
    /// Command to set the color of all of the character matrix LEDs using a 64 bit mask.
    /// </summary>
#pragma warning disable CS1591
    public interface ISetAllLedsWith64BitMaskCommand
    {
        /// <summary>
        /// ledGroup is a bit mask whose width sets how many LEDs one call can address: 64 here,
        /// then 32, 16 and 8 in the sibling commands. ledBrightnessValues is a plain array whose
        /// length is not fixed by this signature.
        /// </summary>
        void SetAllLedsWith64BitMask(ulong ledGroup, byte[] ledBrightnessValues);
        Task SetAllLedsWith64BitMaskAsync(ulong ledGroup, byte[] ledBrightnessValues);
    }

    /// <summary>
    /// Event Interface for ISetAllLedsWith64BitMaskResponse
    /// </summary>
    public interface ISetAllLedsWith64BitMaskResponse
    {
        /// <summary>
        /// The event name ends in Handler but it is an event, not a delegate; subscribe with +=.
        /// </summary>
        event EventHandler<SetAllLedsWith64BitMaskResponseEventArgs> SetAllLedsWith64BitMaskResponseHandler;
    }

    /// <summary>
    /// Targeting command to set the color of all of the character matrix LEDs using a 64 bit mask.
    /// </summary>
    public interface ISetAllLedsWith64BitMaskTargetCommand
    {
        void SetAllLedsWith64BitMask(ulong ledGroup, byte[] ledBrightnessValues, byte targetId);
        Task SetAllLedsWith64BitMaskAsync(ulong ledGroup, byte[] ledBrightnessValues, byte targetId);
    }

    /// <summary>
    /// Internal counterpart of the public response interface, taking the same event args type as
    /// its event.
    /// </summary>
    internal interface IOnSetAllLedsWith64BitMaskResponse
    {
        void OnSetAllLedsWith64BitMaskResponse(SetAllLedsWith64BitMaskResponseEventArgs args);
    }

    /// <summary>
    /// Command to save a compressed frame player 64 bit frame
    /// </summary>
    public interface ISaveCompressedFramePlayer64BitFrameCommand
    {
        /// <summary>
        /// The four colorIndexBit values are separate 64-bit words of equal width, one per bit of a
        /// color index. Setting bit 5 in colorIndexBit0 and colorIndexBit2 and clearing it in the
        /// other two gives position 5 the index 0b0101 = 5. Four planes allow 16 distinct indexes.
        /// </summary>
        void SaveCompressedFramePlayer64BitFrame(ushort frameIndex, ulong colorIndexBit0, ulong colorIndexBit1, ulong colorIndexBit2, ulong colorIndexBit3);
        /// <summary>
        /// Takes the same arguments in the same order as the blocking overload; only the return
        /// type differs.
        /// </summary>
        Task SaveCompressedFramePlayer64BitFrameAsync(ushort frameIndex, ulong colorIndexBit0, ulong colorIndexBit1, ulong colorIndexBit2, ulong colorIndexBit3);
    }

    /// <summary>
    /// Event Interface for ISaveCompressedFramePlayer64BitFrameResponse
    /// </summary>
    public interface ISaveCompressedFramePlayer64BitFrameResponse
    {
        event EventHandler<SaveCompressedFramePlayer64BitFrameResponseEventArgs> SaveCompressedFramePlayer64BitFrameResponseHandler;
    }

    /// <summary>
    /// Targeting command to save a compressed frame player 64 bit frame
    /// </summary>
    public interface ISaveCompressedFramePlayer64BitFrameTargetCommand
    {
        /// <summary>
        /// Matches the untargeted overload with targetId appended as the last argument. Keep that
        /// order if parameters are added.
        /// </summary>
        void SaveCompressedFramePlayer64BitFrame(ushort frameIndex, ulong colorIndexBit0, ulong colorIndexBit1, ulong colorIndexBit2, ulong colorIndexBit3, byte targetId);
        Task SaveCompressedFramePlayer64BitFrameAsync(ushort frameIndex, ulong colorIndexBit0, ulong colorIndexBit1, ulong colorIndexBit2, ulong colorIndexBit3, byte targetId);
    }

    internal interface IOnSaveCompressedFramePlayer64BitFrameResponse
    {
        void OnSaveCompressedFramePlayer64BitFrameResponse(SaveCompressedFramePlayer64BitFrameResponseEventArgs args);
    }

    /// <summary>
    /// Command to start idle LED animation.
    /// </summary>
    public interface IStartIdleLedAnimationCommand
    {
        /// <summary>
        /// Takes no arguments; the untargeted form addresses no specific processor.
        /// </summary>
        void StartIdleLedAnimation();
        Task StartIdleLedAnimationAsync();
    }

    /// <summary>
    /// Event Interface for IStartIdleLedAnimationResponse
    /// </summary>
    public interface IStartIdleLedAnimationResponse
    {
        event EventHandler<StartIdleLedAnimationResponseEventArgs> StartIdleLedAnimationResponseHandler;
    }

    /// <summary>
    /// Targeting command to start idle LED animation.
    /// </summary>
    public interface IStartIdleLedAnimationTargetCommand
    {
        /// <summary>
        /// Targeted overload: the same command with targetId as the only argument.
        /// </summary>
        void StartIdleLedAnimation(byte targetId);
        Task StartIdleLedAnimationAsync(byte targetId);
    }

    internal interface IOnStartIdleLedAnimationResponse
    {
        void OnStartIdleLedAnimationResponse(StartIdleLedAnimationResponseEventArgs args);
    }

    /// <summary>
    /// Command to whether the LEDs are to follow the drive instructions.
    /// </summary>
    public interface IReleaseLedRequestsCommand
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so the only feedback is the response event.
        /// </summary>
        void ReleaseLedRequests();
        Task ReleaseLedRequestsAsync();
    }

    /// <summary>
    /// Event Interface for IReleaseLedRequestsResponse
    /// </summary>
    public interface IReleaseLedRequestsResponse
    {
        event EventHandler<ReleaseLedRequestsResponseEventArgs> ReleaseLedRequestsResponseHandler;
    }

    /// <summary>
    /// Targeting command to whether the LEDs are to follow the drive instructions.
    /// </summary>
    public interface IReleaseLedRequestsTargetCommand
    {
        void ReleaseLedRequests(byte targetId);
        Task ReleaseLedRequestsAsync(byte targetId);
    }

    internal interface IOnReleaseLedRequestsResponse
    {
        void OnReleaseLedRequestsResponse(ReleaseLedRequestsResponseEventArgs args);
    }

    /// <summary>
    /// Command to set the color of all of the character matrix LEDs using a 32 bit mask.
    /// </summary>
    public interface ISetAllLedsWith32BitMaskCommand
    {
        /// <summary>
        /// Same shape as the 64-bit mask command, but ledGroup is a uint, so at most 32 mask bits
        /// are available.
        /// </summary>
        void SetAllLedsWith32BitMask(uint ledGroup, byte[] ledBrightnessValues);
        Task SetAllLedsWith32BitMaskAsync(uint ledGroup, byte[] ledBrightnessValues);
    }

    /// <summary>
    /// Event Interface for ISetAllLedsWith32BitMaskResponse
    /// </summary>
    public interface ISetAllLedsWith32BitMaskResponse
    {
        event EventHandler<SetAllLedsWith32BitMaskResponseEventArgs> SetAllLedsWith32BitMaskResponseHandler;
    }

    /// <summary>
    /// Targeting command to set the color of all of the character matrix LEDs using a 32 bit mask.
    /// </summary>
    public interface ISetAllLedsWith32BitMaskTargetCommand
    {
        void SetAllLedsWith32BitMask(uint ledGroup, byte[] ledBrightnessValues, byte targetId);
        Task SetAllLedsWith32BitMaskAsync(uint ledGroup, byte[] ledBrightnessValues, byte targetId);
    }

    internal interface IOnSetAllLedsWith32BitMaskResponse
    {
        void OnSetAllLedsWith32BitMaskResponse(SetAllLedsWith32BitMaskResponseEventArgs args);
    }

    /// <summary>
    /// Command to set the color of an LED on the device.
    /// </summary>
    public interface ISetLedCommand
    {
        /// <summary>
        /// ledIndex selects one LED, and red, green and blue are each 0 to 255.
        /// </summary>
        void SetLed(byte ledIndex, byte red, byte green, byte blue);
        Task SetLedAsync(byte ledIndex, byte red, byte green, byte blue);
    }

    /// <summary>
    /// Event Interface for ISetLedResponse
    /// </summary>
    public interface ISetLedResponse
    {
        event EventHandler<SetLedResponseEventArgs> SetLedResponseHandler;
    }

    /// <summary>
    /// Targeting command to set the color of an LED on the device.
    /// </summary>
    public interface ISetLedTargetCommand
    {
        void SetLed(byte ledIndex, byte red, byte green, byte blue, byte targetId);
        Task SetLedAsync(byte ledIndex, byte red, byte green, byte blue, byte targetId);
    }

    internal interface IOnSetLedResponse
    {
        void OnSetLedResponse(SetLedResponseEventArgs args);
    }

    /// <summary>
    /// Control the volume of the sound effect output. Note, speakers will
    ///             not have any audible response below the set volume of 0x01
    /// </summary>
    public interface ISetAudioVolumeCommand
    {
        /// <summary>
        /// A byte value from 0 to 255. Per the summary, values below 0x01 produce no audible
        /// output, so 0 is effectively silent.
        /// </summary>
        void SetAudioVolume(byte audioVolume);
        Task SetAudioVolumeAsync(byte audioVolume);
    }

    /// <summary>
    /// Event Interface for ISetAudioVolumeResponse
    /// </summary>
    public interface ISetAudioVolumeResponse
    {
        event EventHandler<SetAudioVolumeResponseEventArgs> SetAudioVolumeResponseHandler;
    }

    /// <summary>
    /// Targeting command to control the volume of the sound effect output. Note, speakers will
    ///             not have any audible response below the set volume of 0x01
    /// </summary>
    public interface ISetAudioVolumeTargetCommand
    {
        /// <summary>
        /// Same volume range as the untargeted command, with targetId last.
        /// </summary>
        void SetAudioVolume(byte audioVolume, byte targetId);
        Task SetAudioVolumeAsync(byte audioVolume, byte targetId);
    }

    internal interface IOnSetAudioVolumeResponse
    {
        void OnSetAudioVolumeResponse(SetAudioVolumeResponseEventArgs args);
    }

    /// <summary>
    /// Command to stop all audio on the robot.
    /// </summary>
    public interface IStopAllAudioCommand
    {
        /// <summary>
        /// Stops all audio; there is no per-sound selection.
        /// </summary>
        void StopAllAudio();
        Task StopAllAudioAsync();
    }

    /// <summary>
    /// Event Interface for IStopAllAudioResponse
    /// </summary>
    public interface IStopAllAudioResponse
    {
        event EventHandler<StopAllAudioResponseEventArgs> StopAllAudioResponseHandler;
    }

    /// <summary>
    /// Targeting command to stop all audio on the robot.
    /// </summary>
    public interface IStopAllAudioTargetCommand
    {
        void StopAllAudio(byte targetId);
        Task StopAllAudioAsync(byte targetId);
    }

    internal interface IOnStopAllAudioResponse
    {
        void OnStopAllAudioResponse(StopAllAudioResponseEventArgs args);
    }

    /// <summary>
    /// Command to save a compressed frame player animation without frames
    /// </summary>
    public interface ISaveCompressedFramePlayerAnimationWithoutFramesCommand
    {
        /// <summary>
        /// Declares an animation's header without any frame list. totalFrameCount is a ushort, so
        /// it can name up to 65535 frames. paletteColorCount is a byte and is passed separately
        /// from paletteRgbValues, so the two must be kept consistent by the caller.
        /// </summary>
        void SaveCompressedFramePlayerAnimationWithoutFrames(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort totalFrameCount);
        Task SaveCompressedFramePlayerAnimationWithoutFramesAsync(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort totalFrameCount);
    }

    /// <summary>
    /// Event Interface for ISaveCompressedFramePlayerAnimationWithoutFramesResponse
    /// </summary>
    public interface ISaveCompressedFramePlayerAnimationWithoutFramesResponse
    {
        event EventHandler<SaveCompressedFramePlayerAnimationWithoutFramesResponseEventArgs> SaveCompressedFramePlayerAnimationWithoutFramesResponseHandler;
    }

    /// <summary>
    /// Targeting command to save a compressed frame player animation without frames
    /// </summary>
    public interface ISaveCompressedFramePlayerAnimationWithoutFramesTargetCommand
    {
        void SaveCompressedFramePlayerAnimationWithoutFrames(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort totalFrameCount, byte targetId);
        Task SaveCompressedFramePlayerAnimationWithoutFramesAsync(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort totalFrameCount, byte targetId);
    }

    internal interface IOnSaveCompressedFramePlayerAnimationWithoutFramesResponse
    {
        void OnSaveCompressedFramePlayerAnimationWithoutFramesResponse(SaveCompressedFramePlayerAnimationWithoutFramesResponseEventArgs args);
    }

    /// <summary>
    /// Play the next frame in the currently loaded animation.
    /// </summary>
    public interface IPlayCompressedFramePlayerFrameCommand
    {
        /// <summary>
        /// The summary speaks of the next frame, yet an explicit ushort frameIndex is passed.
        /// </summary>
        void PlayCompressedFramePlayerFrame(ushort frameIndex);
        Task PlayCompressedFramePlayerFrameAsync(ushort frameIndex);
    }

    /// <summary>
    /// Event Interface for IPlayCompressedFramePlayerFrameResponse
    /// </summary>
    public interface IPlayCompressedFramePlayerFrameResponse
    {
        event EventHandler<PlayCompressedFramePlayerFrameResponseEventArgs> PlayCompressedFramePlayerFrameResponseHandler;
    }

    /// <summary>
    /// Targeting command to play the next frame in the currently loaded animation.
    /// </summary>
    public interface IPlayCompressedFramePlayerFrameTargetCommand
    {
        void PlayCompressedFramePlayerFrame(ushort frameIndex, byte targetId);
        Task PlayCompressedFramePlayerFrameAsync(ushort frameIndex, byte targetId);
    }

    internal interface IOnPlayCompressedFramePlayerFrameResponse
    {
        void OnPlayCompressedFramePlayerFrameResponse(PlayCompressedFramePlayerFrameResponseEventArgs args);
    }

    /// <summary>
    /// Specifies the reason for the text scrolling notification.
    /// </summary>
    public enum TextScrollingReasonCodes
    {
        /// <summary>
        /// Done. 
        /// </summary>
        Done = 0,

        /// <summary>
        /// Looping
        /// </summary>
        Looping = 1,

    }

    /// <summary>
    /// Command to set the color of all of the character matrix LEDs using a 16 bit mask.
    /// </summary>
    public interface ISetAllLedsWith16BitMaskCommand
    {
        /// <summary>
        /// Same shape as the wider mask commands, with a ushort ledGroup giving 16 mask bits.
        /// </summary>
        void SetAllLedsWith16BitMask(ushort ledGroup, byte[] ledBrightnessValues);
        Task SetAllLedsWith16BitMaskAsync(ushort ledGroup, byte[] ledBrightnessValues);
    }

    /// <summary>
    /// Event Interface for ISetAllLedsWith16BitMaskResponse
    /// </summary>
    public interface ISetAllLedsWith16BitMaskResponse
    {
        event EventHandler<SetAllLedsWith16BitMaskResponseEventArgs> SetAllLedsWith16BitMaskResponseHandler;
    }

    /// <summary>
    /// Targeting command to set the color of all of the character matrix LEDs using a 16 bit mask.
    /// </summary>
    public interface ISetAllLedsWith16BitMaskTargetCommand
    {
        void SetAllLedsWith16BitMask(ushort ledGroup, byte[] ledBrightnessValues, byte targetId);
        Task SetAllLedsWith16BitMaskAsync(ushort ledGroup, byte[] ledBrightnessValues, byte targetId);
    }

    internal interface IOnSetAllLedsWith16BitMaskResponse
    {
        void OnSetAllLedsWith16BitMaskResponse(SetAllLedsWith16BitMaskResponseEventArgs args);
    }

    /// <summary>
    /// UsbConnectionStatus option
    /// </summary>
    public enum UsbConnectionStatus
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// Connected but not ready
        /// </summary>
        ConnectedButNotReady = 1,

        /// <summary>
        /// Connected and ready
        /// </summary>
        ConnectedAndReady = 2,

        /// <summary>
        /// Disconnected
        /// </summary>
        Disconnected = 3,

    }

    /// <summary>
    /// Command to set the active color palete.
    /// </summary>
    public interface ISetActiveColorPaletteCommand
    {
        /// <summary>
        /// Takes only raw bytes, with no color count. Presumably the RGB values are packed three
        /// bytes per entry, although this signature does not enforce that.
        /// </summary>
        void SetActiveColorPalette(byte[] rgbIndexBytes);
        Task SetActiveColorPaletteAsync(byte[] rgbIndexBytes);
    }

    /// <summary>
    /// Event Interface for ISetActiveColorPaletteResponse
    /// </summary>
    public interface ISetActiveColorPaletteResponse
    {
        event EventHandler<SetActiveColorPaletteResponseEventArgs> SetActiveColorPaletteResponseHandler;
    }

    /// <summary>
    /// Targeting command to set the active color palete.
    /// </summary>
    public interface ISetActiveColorPaletteTargetCommand
    {
        void SetActiveColorPalette(byte[] rgbIndexBytes, byte targetId);
        Task SetActiveColorPaletteAsync(byte[] rgbIndexBytes, byte targetId);
    }

    internal interface IOnSetActiveColorPaletteResponse
    {
        void OnSetActiveColorPaletteResponse(SetActiveColorPaletteResponseEventArgs args);
    }

    /// <summary>
    /// Command to Save a compressed frame
    /// </summary>
    public interface ISaveCompressedFramePlayerAnimationCommand
    {
        /// <summary>
        /// Unlike the WithoutFrames variant, this carries frameIndexes together with a separate
        /// frameCount. Both are supplied independently, so the caller must keep frameCount and the
        /// array length consistent. Indexes are ushort values, matching the frameIndex of the frame
        /// save commands.
        /// </summary>
        void SaveCompressedFramePlayerAnimation(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort frameCount, ushort[] frameIndexes);
        Task SaveCompressedFramePlayerAnimationAsync(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort frameCount, ushort[] frameIndexes);
    }

    /// <summary>
    /// Event Interface for ISaveCompressedFramePlayerAnimationResponse
    /// </summary>
    public interface ISaveCompressedFramePlayerAnimationResponse
    {
        event EventHandler<SaveCompressedFramePlayerAnimationResponseEventArgs> SaveCompressedFramePlayerAnimationResponseHandler;
    }

    /// <summary>
    /// Targeting command to Save a compressed frame
    /// </summary>
    public interface ISaveCompressedFramePlayerAnimationTargetCommand
    {
        void SaveCompressedFramePlayerAnimation(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort frameCount, ushort[] frameIndexes, byte targetId);
        Task SaveCompressedFramePlayerAnimationAsync(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort frameCount, ushort[] frameIndexes, byte targetId);
    }

    internal interface IOnSaveCompressedFramePlayerAnimationResponse
    {
        void OnSaveCompressedFramePlayerAnimationResponse(SaveCompressedFramePlayerAnimationResponseEventArgs args);
    }

    /// <summary>
    /// Override the animation settings speed and fade.
    /// </summary>
    public interface IOverrideCompressedFramePlayerAnimationGlobalSettingsCommand
    {
        /// <summary>
        /// speedFps uses the same byte range as the speedFps given when an animation is saved. Fade
        /// is passed as a FadeOverrideOptions value rather than the bool used when saving.
        /// </summary>
        void OverrideCompressedFramePlayerAnimationGlobalSettings(byte speedFps, FadeOverrideOptions fadeOption);
        Task OverrideCompressedFramePlayerAnimationGlobalSettingsAsync(byte speedFps, FadeOverrideOptions fadeOption);
    }

    /// <summary>
    /// Event Interface for IOverrideCompressedFramePlayerAnimationGlobalSettingsResponse
    /// </summary>
    public interface IOverrideCompressedFramePlayerAnimationGlobalSettingsResponse
    {
        event EventHandler<OverrideCompressedFramePlayerAnimationGlobalSettingsResponseEventArgs> OverrideCompressedFramePlayerAnimationGlobalSettingsResponseHandler;
    }

    /// <summary>
    /// Targeting command to override the animation settings speed and fade.
    /// </summary>
    public interface IOverrideCompressedFramePlayerAnimationGlobalSettingsTargetCommand
    {
        void OverrideCompressedFramePlayerAnimationGlobalSettings(byte speedFps, FadeOverrideOptions fadeOption, byte targetId);
        Task OverrideCompressedFramePlayerAnimationGlobalSettingsAsync(byte speedFps, FadeOverrideOptions fadeOption, byte targetId);
    }

    internal interface IOnOverrideCompressedFramePlayerAnimationGlobalSettingsResponse
    {
        void OnOverrideCompressedFramePlayerAnimationGlobalSettingsResponse(OverrideCompressedFramePlayerAnimationGlobalSettingsResponseEventArgs args);
    }

    /// <summary>
    /// Event Interface for ISetCompressedFramePlayerTextScrollingNotify
    /// </summary>
    public interface ISetCompressedFramePlayerTextScrollingNotify
    {
        /// <summary>
        /// Raised as a notification rather than as a reply to a command. Its reason codes are
        /// listed in TextScrollingReasonCodes.
        /// </summary>
        event EventHandler<SetCompressedFramePlayerTextScrollingNotifyEventArgs> SetCompressedFramePlayerTextScrollingNotifyHandler;
    }

    /// <summary>
    /// Internal hook matching the public notify event, with the same args type.
    /// </summary>
    internal interface IOnSetCompressedFramePlayerTextScrollingNotify
    {
        void OnSetCompressedFramePlayerTextScrollingNotify(SetCompressedFramePlayerTextScrollingNotifyEventArgs args);
    }

    /// <summary>
    /// Resume playing animation frames.
    /// </summary>
    public interface IResumeCompressedFramePlayerAnimationCommand
    {
        /// <summary>
        /// Takes no arguments; it resumes whichever animation is current.
        /// </summary>
        void ResumeCompressedFramePlayerAnimation();
        Task ResumeCompressedFramePlayerAnimationAsync();
    }

    /// <summary>
    /// Event Interface for IResumeCompressedFramePlayerAnimationResponse
    /// </summary>
    public interface IResumeCompressedFramePlayerAnimationResponse
    {
        event EventHandler<ResumeCompressedFramePlayerAnimationResponseEventArgs> ResumeCompressedFramePlayerAnimationResponseHandler;
    }

    /// <summary>
    /// Targeting command to resume playing animation frames.
    /// </summary>
    public interface IResumeCompressedFramePlayerAnimationTargetCommand
    {
        void ResumeCompressedFramePlayerAnimation(byte targetId);
        Task ResumeCompressedFramePlayerAnimationAsync(byte targetId);
    }

    internal interface IOnResumeCompressedFramePlayerAnimationResponse
    {
        void OnResumeCompressedFramePlayerAnimationResponse(ResumeCompressedFramePlayerAnimationResponseEventArgs args);
    }

    /// <summary>
    /// Command to play a compressed frame player animation from a frame
    /// </summary>
    public interface IPlayCompressedFramePlayerAnimationCommand
    {
        /// <summary>
        /// animationIndex is a byte and names an animation slot, as used by the save commands.
        /// </summary>
        void PlayCompressedFramePlayerAnimation(byte animationIndex);
        Task PlayCompressedFramePlayerAnimationAsync(byte animationIndex);
    }

    /// <summary>
    /// Event Interface for IPlayCompressedFramePlayerAnimationResponse
    /// </summary>
    public interface IPlayCompressedFramePlayerAnimationResponse
    {
        event EventHandler<PlayCompressedFramePlayerAnimationResponseEventArgs> PlayCompressedFramePlayerAnimationResponseHandler;
    }

    /// <summary>
    /// Targeting command to play a compressed frame player animation from a frame
    /// </summary>
    public interface IPlayCompressedFramePlayerAnimationTargetCommand
    {
        void PlayCompressedFramePlayerAnimation(byte animationIndex, byte targetId);
        Task PlayCompressedFramePlayerAnimationAsync(byte animationIndex, byte targetId);
    }

    internal interface IOnPlayCompressedFramePlayerAnimationResponse
    {
        void OnPlayCompressedFramePlayerAnimationResponse(PlayCompressedFramePlayerAnimationResponseEventArgs args);
    }

    /// <summary>
    /// Command to reset/rewind the animation back to frame 0 without playing the first frame.
    /// </summary>
    public interface IResetCompressedFramePlayerAnimationCommand
    {
        /// <summary>
        /// Per the summary, this rewinds to frame 0 without showing it, unlike play.
        /// </summary>
        void ResetCompressedFramePlayerAnimation();
        Task ResetCompressedFramePlayerAnimationAsync();
    }

    /// <summary>
    /// Event Interface for IResetCompressedFramePlayerAnimationResponse
    /// </summary>
    public interface IResetCompressedFramePlayerAnimationResponse
    {
        event EventHandler<ResetCompressedFramePlayerAnimationResponseEventArgs> ResetCompressedFramePlayerAnimationResponseHandler;
    }

    /// <summary>
    /// Targeting command to reset/rewind the animation back to frame 0 without playing the first frame.
    /// </summary>
    public interface IResetCompressedFramePlayerAnimationTargetCommand
    {
        void ResetCompressedFramePlayerAnimation(byte targetId);
        Task ResetCompressedFramePlayerAnimationAsync(byte targetId);
    }

    internal interface IOnResetCompressedFramePlayerAnimationResponse
    {
        void OnResetCompressedFramePlayerAnimationResponse(ResetCompressedFramePlayerAnimationResponseEventArgs args);
    }

    /// <summary>
    /// Play audio file.
    ///     Only one sound effect can play at one time. If a sound effect is playing and another is
    ///     requested, the new sound will terminate the original sound.
    /// </summary>
    public interface IPlayAudioFileCommand
    {
        /// <summary>
        /// startingSector is a ushort sector number. Per the summary, a new request ends any sound
        /// that is already playing, so calls are not queued.
        /// </summary>
        void PlayAudioFile(ushort startingSector, AudioPlaybackModes audioPlaybackMode);
        Task PlayAudioFileAsync(ushort startingSector, AudioPlaybackModes audioPlaybackMode);
    }

    /// <summary>
    /// Event Interface for IPlayAudioFileResponse
    /// </summary>
    public interface IPlayAudioFileResponse
    {
        event EventHandler<PlayAudioFileResponseEventArgs> PlayAudioFileResponseHandler;
    }

    /// <summary>
    /// Targeting command to play audio file.
    ///     Only one sound effect can play at one time. If a sound effect is playing and another is
    ///     requested, the new sound will terminate the original sound.
    /// </summary>
    public interface IPlayAudioFileTargetCommand
    {
        void PlayAudioFile(ushort startingSector, AudioPlaybackModes audioPlaybackMode, byte targetId);
        Task PlayAudioFileAsync(ushort startingSector, AudioPlaybackModes audioPlaybackMode, byte targetId);
    }

    internal interface IOnPlayAudioFileResponse
    {
        void OnPlayAudioFileResponse(PlayAudioFileResponseEventArgs args);
    }

    /// <summary>
    /// Event Interface for IPlayAudioFile
    /// </summary>
    public interface IPlayAudioFile
    {
        /// <summary>
        /// A separate event from PlayAudioFileResponseHandler; it carries PlayAudioFileEventArgs
        /// rather than the response type.
        /// </summary>
        event EventHandler<PlayAudioFileEventArgs> PlayAudioFileHandler;
    }

    internal interface IOnPlayAudioFile
    {
        void OnPlayAudioFile(PlayAudioFileEventArgs args);
    }

    /// <summary>
    /// Command to set all of the character matrix LEDs to one color.
    /// </summary>
    public interface ISetCompressedFramePlayerOneColorCommand
    {
        /// <summary>
        /// Sets every matrix LED to one RGB color in a single call.
        /// </summary>
        void SetCompressedFramePlayerOneColor(byte red, byte green, byte blue);
        Task SetCompressedFramePlayerOneColorAsync(byte red, byte green, byte blue);
    }

    /// <summary>
    /// Event Interface for ISetCompressedFramePlayerOneColorResponse
    /// </summary>
    public interface ISetCompressedFramePlayerOneColorResponse
    {
        event EventHandler<SetCompressedFramePlayerOneColorResponseEventArgs> SetCompressedFramePlayerOneColorResponseHandler;
    }

    /// <summary>
    /// Targeting command to set all of the character matrix LEDs to one color.
    /// </summary>
    public interface ISetCompressedFramePlayerOneColorTargetCommand
    {
        void SetCompressedFramePlayerOneColor(byte red, byte green, byte blue, byte targetId);
        Task SetCompressedFramePlayerOneColorAsync(byte red, byte green, byte blue, byte targetId);
    }

    internal interface IOnSetCompressedFramePlayerOneColorResponse
    {
        void OnSetCompressedFramePlayerOneColorResponse(SetCompressedFramePlayerOneColorResponseEventArgs args);
    }

    /// <summary>
    /// Command to pause compressed frame player animation
    /// </summary>
    public interface IPauseCompressedFramePlayerAnimationCommand
    {
        /// <summary>
        /// The counterpart of resume. It takes no animation index.
        /// </summary>
        void PauseCompressedFramePlayerAnimation();
        Task PauseCompressedFramePlayerAnimationAsync();
    }

    /// <summary>
    /// Event Interface for IPauseCompressedFramePlayerAnimationResponse
    /// </summary>
    public interface IPauseCompressedFramePlayerAnimationResponse
    {
        event EventHandler<PauseCompressedFramePlayerAnimationResponseEventArgs> PauseCompressedFramePlayerAnimationResponseHandler;
    }

    /// <summary>
    /// Targeting command to pause compressed frame player animation
    /// </summary>
    public interface IPauseCompressedFramePlayerAnimationTargetCommand
    {
        void PauseCompressedFramePlayerAnimation(byte targetId);
        Task PauseCompressedFramePlayerAnimationAsync(byte targetId);
    }

    internal interface IOnPauseCompressedFramePlayerAnimationResponse
    {
        void OnPauseCompressedFramePlayerAnimationResponse(PauseCompressedFramePlayerAnimationResponseEventArgs args);
    }

    /// <summary>
    /// Command to scroll text across the character matrix.
    /// </summary>
    public interface ISetCompressedFramePlayerTextScrollingCommand
    {
        /// <summary>
        /// The text is a string, while SetCompressedFramePlayerSingleCharacter takes one character
        /// as a byte, so the two commands do not share an input type. speed is a byte. When
        /// isLoopEnabled is set, the text scrolling notify can report Looping instead of Done.
        /// </summary>
        void SetCompressedFramePlayerTextScrolling(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text);
        Task SetCompressedFramePlayerTextScrollingAsync(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text);
    }

    /// <summary>
    /// Event Interface for ISetCompressedFramePlayerTextScrollingResponse
    /// </summary>
    public interface ISetCompressedFramePlayerTextScrollingResponse
    {
        event EventHandler<SetCompressedFramePlayerTextScrollingResponseEventArgs> SetCompressedFramePlayerTextScrollingResponseHandler;
    }

    /// <summary>
    /// Targeting command to scroll text across the character matrix.
    /// </summary>
    public interface ISetCompressedFramePlayerTextScrollingTargetCommand
    {
        void SetCompressedFramePlayerTextScrolling(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text, byte targetId);
        Task SetCompressedFramePlayerTextScrollingAsync(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text, byte targetId);
    }

    internal interface IOnSetCompressedFramePlayerTextScrollingResponse
    {
        void OnSetCompressedFramePlayerTextScrollingResponse(SetCompressedFramePlayerTextScrollingResponseEventArgs args);
    }

    /// <summary>
    /// No public command or event interface for getting the volume is declared in this file; only
    /// this internal callback exists.
    /// </summary>
    internal interface IOnGetAudioVolumeResponse
    {
        void OnGetAudioVolumeResponse(GetAudioVolumeResponseEventArgs args);
    }

    /// <summary>
    /// Save the currently active color palette to flash
    /// </summary>
    public interface ISaveColorPaletteCommand
    {
        /// <summary>
        /// Takes a palette slot from GarvoviaColorPaletteIndicies, so only Default and Midi can be
        /// named without casting.
        /// </summary>
        void SaveColorPalette(GarvoviaColorPaletteIndicies paletteIndex);
        Task SaveColorPaletteAsync(GarvoviaColorPaletteIndicies paletteIndex);
    }

    /// <summary>
    /// Event Interface for ISaveColorPaletteResponse
    /// </summary>
    public interface ISaveColorPaletteResponse
    {
        event EventHandler<SaveColorPaletteResponseEventArgs> SaveColorPaletteResponseHandler;
    }

    /// <summary>
    /// Targeting command to save the currently active color palette to flash
    /// </summary>
    public interface ISaveColorPaletteTargetCommand
    {
        void SaveColorPalette(GarvoviaColorPaletteIndicies paletteIndex, byte targetId);
        Task SaveColorPaletteAsync(GarvoviaColorPaletteIndicies paletteIndex, byte targetId);
    }

    internal interface IOnSaveColorPaletteResponse
    {
        void OnSaveColorPaletteResponse(SaveColorPaletteResponseEventArgs args);
    }

    /// <summary>
    /// As with the volume query, only the internal callback is declared here.
    /// </summary>
    internal interface IOnGetColorIdentificationReportResponse
    {
        void OnGetColorIdentificationReportResponse(GetColorIdentificationReportResponseEventArgs args);
    }

    /// <summary>
    /// Garvovia Color Palette Indicies.
    /// </summary>
    public enum GarvoviaColorPaletteIndicies
    {
        /// <summary>
        /// Default. 
        /// </summary>
        Default = 0,

        /// <summary>
        /// Midi
        /// </summary>
        Midi = 1,

    }

    /// <summary>
    /// Only the internal callback is declared here for the frame info type query.
    /// </summary>
    internal interface IOnGetCompressedFramePlayerFrameInfoTypeResponse
    {
        void OnGetCompressedFramePlayerFrameInfoTypeResponse(GetCompressedFramePlayerFrameInfoTypeResponseEventArgs args);
    }

    /// <summary>
    /// Command to Save a compressed frame player 16 bit frame
    /// </summary>
    public interface ISaveCompressedFramePlayer16BitFrameCommand
    {
        /// <summary>
        /// Uses the same four-plane layout as the 64-bit frame, but each plane is a ushort, so a
        /// frame covers 16 positions instead of 64. frameIndex stays a ushort in both, so frame
        /// numbering does not depend on plane width.
        /// </summary>
        void SaveCompressedFramePlayer16BitFrame(ushort frameIndex, ushort colorIndexBit0, ushort colorIndexBit1, ushort colorIndexBit2, ushort colorIndexBit3);
        Task SaveCompressedFramePlayer16BitFrameAsync(ushort frameIndex, ushort colorIndexBit0, ushort colorIndexBit1, ushort colorIndexBit2, ushort colorIndexBit3);
    }

    /// <summary>
    /// Event Interface for ISaveCompressedFramePlayer16BitFrameResponse
    /// </summary>
    public interface ISaveCompressedFramePlayer16BitFrameResponse
    {
        event EventHandler<SaveCompressedFramePlayer16BitFrameResponseEventArgs> SaveCompressedFramePlayer16BitFrameResponseHandler;
    }

    /// <summary>
    /// Targeting command to Save a compressed frame player 16 bit frame
    /// </summary>
    public interface ISaveCompressedFramePlayer16BitFrameTargetCommand
    {
        void SaveCompressedFramePlayer16BitFrame(ushort frameIndex, ushort colorIndexBit0, ushort colorIndexBit1, ushort colorIndexBit2, ushort colorIndexBit3, byte targetId);
        Task SaveCompressedFramePlayer16BitFrameAsync(ushort frameIndex, ushort colorIndexBit0, ushort colorIndexBit1, ushort colorIndexBit2, ushort colorIndexBit3, byte targetId);
    }

    internal interface IOnSaveCompressedFramePlayer16BitFrameResponse
    {
        void OnSaveCompressedFramePlayer16BitFrameResponse(SaveCompressedFramePlayer16BitFrameResponseEventArgs args);
    }

    /// <summary>
    /// Only the internal callback is declared here for the list of frames query.
    /// </summary>
    internal interface IOnGetCompressedFramePlayerListOfFramesResponse
    {
        void OnGetCompressedFramePlayerListOfFramesResponse(GetCompressedFramePlayerListOfFramesResponseEventArgs args);
    }

    /// <summary>
    /// Only the internal callback is declared here for loading a palette.
    /// </summary>
    internal interface IOnLoadColorPaletteResponse
    {
        void OnLoadColorPaletteResponse(LoadColorPaletteResponseEventArgs args);
    }

    /// <summary>
    /// Command to play a compressed frame player animation with a loop option.
    /// </summary>
    public interface IPlayCompressedFramePlayerAnimationWithLoopOptionCommand
    {
        /// <summary>
        /// Same animationIndex byte as PlayCompressedFramePlayerAnimation, plus a loop flag.
        /// </summary>
        void PlayCompressedFramePlayerAnimationWithLoopOption(byte animationIndex, bool isLooping);
        Task PlayCompressedFramePlayerAnimationWithLoopOptionAsync(byte animationIndex, bool isLooping);
    }

    /// <summary>
    /// Event Interface for IPlayCompressedFramePlayerAnimationWithLoopOptionResponse
    /// </summary>
    public interface IPlayCompressedFramePlayerAnimationWithLoopOptionResponse
    {
        event EventHandler<PlayCompressedFramePlayerAnimationWithLoopOptionResponseEventArgs> PlayCompressedFramePlayerAnimationWithLoopOptionResponseHandler;
    }

    /// <summary>
    /// Targeting command to play a compressed frame player animation with a loop option.
    /// </summary>
    public interface IPlayCompressedFramePlayerAnimationWithLoopOptionTargetCommand
    {
        void PlayCompressedFramePlayerAnimationWithLoopOption(byte animationIndex, bool isLooping, byte targetId);
        Task PlayCompressedFramePlayerAnimationWithLoopOptionAsync(byte animationIndex, bool isLooping, byte targetId);
    }

    internal interface IOnPlayCompressedFramePlayerAnimationWithLoopOptionResponse
    {
        void OnPlayCompressedFramePlayerAnimationWithLoopOptionResponse(PlayCompressedFramePlayerAnimationWithLoopOptionResponseEventArgs args);
    }

    /// <summary>
    /// Command to set the color of all of the character matrix LEDs using an 8 bit mask.
    /// </summary>
    public interface ISetAllLedsWith8BitMaskCommand
    {
        /// <summary>
        /// The narrowest mask variant: ledGroup is a single byte, giving 8 mask bits.
        /// </summary>
        void SetAllLedsWith8BitMask(byte ledGroup, byte[] ledBrightnessValues);
        Task SetAllLedsWith8BitMaskAsync(byte ledGroup, byte[] ledBrightnessValues);
    }

    /// <summary>
    /// Event Interface for ISetAllLedsWith8BitMaskResponse
    /// </summary>
    public interface ISetAllLedsWith8BitMaskResponse
    {
        event EventHandler<SetAllLedsWith8BitMaskResponseEventArgs> SetAllLedsWith8BitMaskResponseHandler;
    }

    /// <summary>
    /// Targeting command to set the color of all of the character matrix LEDs using an 8 bit mask.
    /// </summary>
    public interface ISetAllLedsWith8BitMaskTargetCommand
    {
        void SetAllLedsWith8BitMask(byte ledGroup, byte[] ledBrightnessValues, byte targetId);
        Task SetAllLedsWith8BitMaskAsync(byte ledGroup, byte[] ledBrightnessValues, byte targetId);
    }

    internal interface IOnSetAllLedsWith8BitMaskResponse
    {
        void OnSetAllLedsWith8BitMaskResponse(SetAllLedsWith8BitMaskResponseEventArgs args);
    }

    /// <summary>
    /// Command to set the compressed frame player from RGB values.
    /// </summary>
    public interface ISetCompressedFramePlayerCommand
    {
        /// <summary>
        /// A raw RGB byte array whose expected length is not fixed by this signature.
        /// </summary>
        void SetCompressedFramePlayer(byte[] rgbValues);
        Task SetCompressedFramePlayerAsync(byte[] rgbValues);
    }

    /// <summary>
    /// Event Interface for ISetCompressedFramePlayerResponse
    /// </summary>
    public interface ISetCompressedFramePlayerResponse
    {
        event EventHandler<SetCompressedFramePlayerResponseEventArgs> SetCompressedFramePlayerResponseHandler;
    }

    /// <summary>
    /// Targeting command to set the compressed frame player from RGB values.
    /// </summary>
    public interface ISetCompressedFramePlayerTargetCommand
    {
        void SetCompressedFramePlayer(byte[] rgbValues, byte targetId);
        Task SetCompressedFramePlayerAsync(byte[] rgbValues, byte targetId);
    }

    internal interface IOnSetCompressedFramePlayerResponse
    {
        void OnSetCompressedFramePlayerResponse(SetCompressedFramePlayerResponseEventArgs args);
    }

    /// <summary>
    /// Command to set the rotation of the compressed frame player frames.
    /// </summary>
    public interface ISetCompressedFramePlayerFrameRotationCommand
    {
        /// <summary>
        /// The rotation is restricted to FrameRotationOptions values rather than a free number.
        /// </summary>
        void SetCompressedFramePlayerFrameRotation(FrameRotationOptions frameRotation);
        Task SetCompressedFramePlayerFrameRotationAsync(FrameRotationOptions frameRotation);
    }

    /// <summary>
    /// Event Interface for ISetCompressedFramePlayerFrameRotationResponse
    /// </summary>
    public interface ISetCompressedFramePlayerFrameRotationResponse
    {
        event EventHandler<SetCompressedFramePlayerFrameRotationResponseEventArgs> SetCompressedFramePlayerFrameRotationResponseHandler;
    }

    /// <summary>
    /// Targeting command to set the rotation of the compressed frame player frames.
    /// </summary>
    public interface ISetCompressedFramePlayerFrameRotationTargetCommand
    {
        void SetCompressedFramePlayerFrameRotation(FrameRotationOptions frameRotation, byte targetId);
        Task SetCompressedFramePlayerFrameRotationAsync(FrameRotationOptions frameRotation, byte targetId);
    }

    internal interface IOnSetCompressedFramePlayerFrameRotationResponse
    {
        void OnSetCompressedFramePlayerFrameRotationResponse(SetCompressedFramePlayerFrameRotationResponseEventArgs args);
    }

    /// <summary>
    /// Command to set the color of a single pixel of the character matrix.
    /// </summary>
    public interface ISetCompressedFramePlayerPixelCommand
    {
        /// <summary>
        /// x and y are each a byte, so each coordinate ranges from 0 to 255 at the type level; the
        /// matrix size is not expressed here.
        /// </summary>
        void SetCompressedFramePlayerPixel(byte x, byte y, byte red, byte green, byte blue);
        Task SetCompressedFramePlayerPixelAsync(byte x, byte y, byte red, byte green, byte blue);
    }

    /// <summary>
    /// Event Interface for ISetCompressedFramePlayerPixelResponse
    /// </summary>
    public interface ISetCompressedFramePlayerPixelResponse
    {
        event EventHandler<SetCompressedFramePlayerPixelResponseEventArgs> SetCompressedFramePlayerPixelResponseHandler;
    }

    /// <summary>
    /// Targeting command to set the color of a single pixel of the character matrix.
    /// </summary>
    public interface ISetCompressedFramePlayerPixelTargetCommand
    {
        void SetCompressedFramePlayerPixel(byte x, byte y, byte red, byte green, byte blue, byte targetId);
        Task SetCompressedFramePlayerPixelAsync(byte x, byte y, byte red, byte green, byte blue, byte targetId);
    }

    internal interface IOnSetCompressedFramePlayerPixelResponse
    {
        void OnSetCompressedFramePlayerPixelResponse(SetCompressedFramePlayerPixelResponseEventArgs args);
    }

    /// <summary>
    /// Command to show a single character on the character matrix.
    /// </summary>
    public interface ISetCompressedFramePlayerSingleCharacterCommand
    {
        /// <summary>
        /// character is a single byte rather than a char, so it is limited to values 0 to 255.
        /// </summary>
        void SetCompressedFramePlayerSingleCharacter(byte red, byte green, byte blue, byte character);
        Task SetCompressedFramePlayerSingleCharacterAsync(byte red, byte green, byte blue, byte character);
    }

    /// <summary>
    /// Event Interface for ISetCompressedFramePlayerSingleCharacterResponse
    /// </summary>
    public interface ISetCompressedFramePlayerSingleCharacterResponse
    {
        event EventHandler<SetCompressedFramePlayerSingleCharacterResponseEventArgs> SetCompressedFramePlayerSingleCharacterResponseHandler;
    }

    /// <summary>
    /// Targeting command to show a single character on the character matrix.
    /// </summary>
    public interface ISetCompressedFramePlayerSingleCharacterTargetCommand
    {
        void SetCompressedFramePlayerSingleCharacter(byte red, byte green, byte blue, byte character, byte targetId);
        Task SetCompressedFramePlayerSingleCharacterAsync(byte red, byte green, byte blue, byte character, byte targetId);
    }

    internal interface IOnSetCompressedFramePlayerSingleCharacterResponse
    {
        void OnSetCompressedFramePlayerSingleCharacterResponse(SetCompressedFramePlayerSingleCharacterResponseEventArgs args);
    }

    #pragma warning restore CS1591
}
