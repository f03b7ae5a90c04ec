/*
 * Adds the LED matrix's compressed frame player operations to SytavanInfraredToy and exposes a v2
 * matrix animation control. The constructor builds one command object per operation, hands each
 * one this toy, and then creates the control, which callers reach through the
 * MatrixAnimationControl property. Every operation has the same shape: a void call and a
 * Task-returning call, each with and without a targetId byte, all forwarded unchanged to that
 * operation's command. Replies arrive through explicit IOn... interface implementations, and each
 * one raises its own public event with this toy as sender. Two notifications, text scrolling and
 * animation complete, have an event but no sending method.
 */
using System;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// BOLT and BOLT+: the infrared toy plus the compressed frame player of the 8x8 LED matrix.
    /// </summary>
    internal abstract class SytavanMatrixToy : SytavanInfraredToy, ISytavanMatrixToy, IOnSetCompressedFramePlayerOneColorResponse, IOnSetCompressedFramePlayerPixelResponse, IOnSetCompressedFramePlayerSingleCharacterResponse, IOnSetCompressedFramePlayerTextScrollingResponse, IOnSetCompressedFramePlayerTextScrollingNotify, IOnSetCompressedFramePlayerFrameRotationResponse, IOnPlayCompressedFramePlayerAnimationResponse, IOnSaveCompressedFramePlayerAnimationResponse, IOnSaveCompressedFramePlayer64BitFrameResponse, IOnCompressedFramePlayerAnimationCompleteNotify, IOnPlayCompressedFramePlayerAnimationWithLoopOptionResponse, IOnPauseCompressedFramePlayerAnimationResponse, IOnResumeCompressedFramePlayerAnimationResponse, IOnResetCompressedFramePlayerAnimationResponse, IOnOverrideCompressedFramePlayerAnimationGlobalSettingsResponse
    {
        /// <summary>
        /// One readonly command per compressed frame player operation, fifteen in all, each
        /// assigned exactly once in the constructor. The public methods below add no logic of their
        /// own, so any change to how an operation is encoded or sent belongs in its command rather
        /// than here.
        /// </summary>
        private readonly SetCompressedFramePlayerOneColorCommand _setCompressedFramePlayerOneColorCommand;
        private readonly SetCompressedFramePlayerPixelCommand _setCompressedFramePlayerPixelCommand;
        private readonly SetCompressedFramePlayerSingleCharacterCommand _setCompressedFramePlayerSingleCharacterCommand;
        private readonly SetCompressedFramePlayerTextScrollingCommand _setCompressedFramePlayerTextScrollingCommand;
        private readonly SetCompressedFramePlayerTextScrollingNotifyCommand _setCompressedFramePlayerTextScrollingNotifyCommand;
        private readonly SetCompressedFramePlayerFrameRotationCommand _setCompressedFramePlayerFrameRotationCommand;
        private readonly PlayCompressedFramePlayerAnimationCommand _playCompressedFramePlayerAnimationCommand;
        private readonly SaveCompressedFramePlayerAnimationCommand _saveCompressedFramePlayerAnimationCommand;
        private readonly SaveCompressedFramePlayer64BitFrameCommand _saveCompressedFramePlayer64BitFrameCommand;
        private readonly CompressedFramePlayerAnimationCompleteNotifyCommand _compressedFramePlayerAnimationCompleteNotifyCommand;
        private readonly PlayCompressedFramePlayerAnimationWithLoopOptionCommand _playCompressedFramePlayerAnimationWithLoopOptionCommand;
        private readonly PauseCompressedFramePlayerAnimationCommand _pauseCompressedFramePlayerAnimationCommand;
        private readonly ResumeCompressedFramePlayerAnimationCommand _resumeCompressedFramePlayerAnimationCommand;
        private readonly ResetCompressedFramePlayerAnimationCommand _resetCompressedFramePlayerAnimationCommand;
        private readonly OverrideCompressedFramePlayerAnimationGlobalSettingsCommand _overrideCompressedFramePlayerAnimationGlobalSettingsCommand;
        /// <summary>
        /// Stored as the concrete v2 type but handed out only as Controls.IMatrixAnimationControl,
        /// so callers see just the interface's members. Because the field is readonly, the property
        /// returns the same instance for the toy's whole lifetime.
        /// </summary>
        private readonly Controls.v2.MatrixAnimationControl _matrixAnimationControl;

        /// <summary>
        /// Needs no lazy creation or null check, because the constructor assigns the field before
        /// any caller can hold the toy.
        /// </summary>
        public Controls.IMatrixAnimationControl MatrixAnimationControl => _matrixAnimationControl;

        /// <summary>
        /// Protected, so only subclasses build a matrix toy. The three arguments pass to
        /// SytavanInfraredToy unchanged, and the base's last argument is always false. This is the
        /// only constructor, so no subclass can choose another value.
        /// </summary>
        protected SytavanMatrixToy(INativeBridgeAdapter nativeBridgeAdapter, int nativeToy, string discoveryString)
            : base(nativeBridgeAdapter, nativeToy, discoveryString, false)
        {
            // C# runs this body only after the base constructor returns, so every command field is
            // still null while the base is being constructed and must not be reached from anything
            // the base triggers. Each command gets this toy, which also implements the IOn...
            // interface for that command's reply.
            _setCompressedFramePlayerOneColorCommand = new SetCompressedFramePlayerOneColorCommand(this);
            _setCompressedFramePlayerPixelCommand = new SetCompressedFramePlayerPixelCommand(this);
            _setCompressedFramePlayerSingleCharacterCommand = new SetCompressedFramePlayerSingleCharacterCommand(this);
            _setCompressedFramePlayerTextScrollingCommand = new SetCompressedFramePlayerTextScrollingCommand(this);
            _setCompressedFramePlayerTextScrollingNotifyCommand = new SetCompressedFramePlayerTextScrollingNotifyCommand(this);
            _setCompressedFramePlayerFrameRotationCommand = new SetCompressedFramePlayerFrameRotationCommand(this);
            _playCompressedFramePlayerAnimationCommand = new PlayCompressedFramePlayerAnimationCommand(this);
            _saveCompressedFramePlayerAnimationCommand = new SaveCompressedFramePlayerAnimationCommand(this);
            _saveCompressedFramePlayer64BitFrameCommand = new SaveCompressedFramePlayer64BitFrameCommand(this);
            _compressedFramePlayerAnimationCompleteNotifyCommand = new CompressedFramePlayerAnimationCompleteNotifyCommand(this);
            _playCompressedFramePlayerAnimationWithLoopOptionCommand = new PlayCompressedFramePlayerAnimationWithLoopOptionCommand(this);
            _pauseCompressedFramePlayerAnimationCommand = new PauseCompressedFramePlayerAnimationCommand(this);
            _resumeCompressedFramePlayerAnimationCommand = new ResumeCompressedFramePlayerAnimationCommand(this);
            _resetCompressedFramePlayerAnimationCommand = new ResetCompressedFramePlayerAnimationCommand(this);
            _overrideCompressedFramePlayerAnimationGlobalSettingsCommand = new OverrideCompressedFramePlayerAnimationGlobalSettingsCommand(this);
            // Created last, after all fifteen commands exist, so the control never receives a toy
            // with an unset command field.
            _matrixAnimationControl = new Controls.v2.MatrixAnimationControl(this);
        }

        /// <summary>
        /// Subscribers receive this toy as sender. Events keep no history, so a handler attached
        /// after a reply has come in never sees that reply.
        /// </summary>
        public event EventHandler<SetCompressedFramePlayerOneColorResponseEventArgs> SetCompressedFramePlayerOneColorResponseHandler;
        /// <summary>
        /// red, green and blue are bytes, so the type alone limits each to 0 through 255, and no
        /// further check happens here; for example (255, 0, 0) reaches the command exactly as
        /// given. The overload without targetId leaves any choice of target to the command.
        /// </summary>
        public void SetCompressedFramePlayerOneColor(byte red, byte green, byte blue) => _setCompressedFramePlayerOneColorCommand.SetCompressedFramePlayerOneColor(red, green, blue);
        public void SetCompressedFramePlayerOneColor(byte red, byte green, byte blue, byte targetId) => _setCompressedFramePlayerOneColorCommand.SetCompressedFramePlayerOneColor(red, green, blue, targetId);
        /// <summary>
        /// Not async: the command's Task is returned as is, so completion, faults and cancellation
        /// all belong to the command. An exception thrown before the command produces its Task
        /// escapes from this call directly instead of being carried inside a Task.
        /// </summary>
        public Task SetCompressedFramePlayerOneColorAsync(byte red, byte green, byte blue) => _setCompressedFramePlayerOneColorCommand.SetCompressedFramePlayerOneColorAsync(red, green, blue);
        public Task SetCompressedFramePlayerOneColorAsync(byte red, byte green, byte blue, byte targetId) => _setCompressedFramePlayerOneColorCommand.SetCompressedFramePlayerOneColorAsync(red, green, blue, targetId);
        /// <summary>
        /// Explicit implementation, so it can be called only through an
        /// IOnSetCompressedFramePlayerOneColorResponse reference, never on the toy's public
        /// surface. It passes args on untouched with this toy as sender. With no subscribers the
        /// null-conditional invoke does nothing and the reply is dropped without error.
        /// </summary>
        void IOnSetCompressedFramePlayerOneColorResponse.OnSetCompressedFramePlayerOneColorResponse(SetCompressedFramePlayerOneColorResponseEventArgs args) => SetCompressedFramePlayerOneColorResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Same shape as the one-color group, with its own event, four forwarding overloads and an
        /// explicit callback, so a pixel reply never reaches one-color subscribers.
        /// </summary>
        public event EventHandler<SetCompressedFramePlayerPixelResponseEventArgs> SetCompressedFramePlayerPixelResponseHandler;
        /// <summary>
        /// x and y go through as plain bytes with no bounds check here. A coordinate outside the
        /// 8x8 matrix named in the class summary, say x = 9, reaches the command unchanged.
        /// </summary>
        public void SetCompressedFramePlayerPixel(byte x, byte y, byte red, byte green, byte blue) => _setCompressedFramePlayerPixelCommand.SetCompressedFramePlayerPixel(x, y, red, green, blue);
        public void SetCompressedFramePlayerPixel(byte x, byte y, byte red, byte green, byte blue, byte targetId) => _setCompressedFramePlayerPixelCommand.SetCompressedFramePlayerPixel(x, y, red, green, blue, targetId);
        public Task SetCompressedFramePlayerPixelAsync(byte x, byte y, byte red, byte green, byte blue) => _setCompressedFramePlayerPixelCommand.SetCompressedFramePlayerPixelAsync(x, y, red, green, blue);
        public Task SetCompressedFramePlayerPixelAsync(byte x, byte y, byte red, byte green, byte blue, byte targetId) => _setCompressedFramePlayerPixelCommand.SetCompressedFramePlayerPixelAsync(x, y, red, green, blue, targetId);
        /// <summary>
        /// Invoked only through the pixel response interface; the reply is dropped silently when
        /// nothing is subscribed.
        /// </summary>
        void IOnSetCompressedFramePlayerPixelResponse.OnSetCompressedFramePlayerPixelResponse(SetCompressedFramePlayerPixelResponseEventArgs args) => SetCompressedFramePlayerPixelResponseHandler?.Invoke(this, args);

        public event EventHandler<SetCompressedFramePlayerSingleCharacterResponseEventArgs> SetCompressedFramePlayerSingleCharacterResponseHandler;
        /// <summary>
        /// character is a raw byte, not a char, so text has to be converted first; for example
        /// (byte)'A' sends 65. A char above 255 can only be passed through a cast, and an unchecked
        /// cast keeps just its low byte.
        /// </summary>
        public void SetCompressedFramePlayerSingleCharacter(byte red, byte green, byte blue, byte character) => _setCompressedFramePlayerSingleCharacterCommand.SetCompressedFramePlayerSingleCharacter(red, green, blue, character);
        public void SetCompressedFramePlayerSingleCharacter(byte red, byte green, byte blue, byte character, byte targetId) => _setCompressedFramePlayerSingleCharacterCommand.SetCompressedFramePlayerSingleCharacter(red, green, blue, character, targetId);
        public Task SetCompressedFramePlayerSingleCharacterAsync(byte red, byte green, byte blue, byte character) => _setCompressedFramePlayerSingleCharacterCommand.SetCompressedFramePlayerSingleCharacterAsync(red, green, blue, character);
        public Task SetCompressedFramePlayerSingleCharacterAsync(byte red, byte green, byte blue, byte character, byte targetId) => _setCompressedFramePlayerSingleCharacterCommand.SetCompressedFramePlayerSingleCharacterAsync(red, green, blue, character, targetId);
        /// <summary>
        /// Raises only the single-character event; replies for pixel or one-color requests travel
        /// on their own events.
        /// </summary>
        void IOnSetCompressedFramePlayerSingleCharacterResponse.OnSetCompressedFramePlayerSingleCharacterResponse(SetCompressedFramePlayerSingleCharacterResponseEventArgs args) => SetCompressedFramePlayerSingleCharacterResponseHandler?.Invoke(this, args);

        public event EventHandler<SetCompressedFramePlayerTextScrollingResponseEventArgs> SetCompressedFramePlayerTextScrollingResponseHandler;
        /// <summary>
        /// text is passed as the same string reference, null or empty included. speed is a raw byte
        /// and isLoopEnabled a plain flag, and how both are encoded is left to the command.
        /// </summary>
        public void SetCompressedFramePlayerTextScrolling(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text) => _setCompressedFramePlayerTextScrollingCommand.SetCompressedFramePlayerTextScrolling(red, green, blue, speed, isLoopEnabled, text);
        public void SetCompressedFramePlayerTextScrolling(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text, byte targetId) => _setCompressedFramePlayerTextScrollingCommand.SetCompressedFramePlayerTextScrolling(red, green, blue, speed, isLoopEnabled, text, targetId);
        /// <summary>
        /// Returns the command's Task unchanged, like every other async wrapper in this class.
        /// </summary>
        public Task SetCompressedFramePlayerTextScrollingAsync(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text) => _setCompressedFramePlayerTextScrollingCommand.SetCompressedFramePlayerTextScrollingAsync(red, green, blue, speed, isLoopEnabled, text);
        public Task SetCompressedFramePlayerTextScrollingAsync(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text, byte targetId) => _setCompressedFramePlayerTextScrollingCommand.SetCompressedFramePlayerTextScrollingAsync(red, green, blue, speed, isLoopEnabled, text, targetId);
        /// <summary>
        /// Raises the response to the scrolling request only; scrolling notifies arrive separately
        /// on SetCompressedFramePlayerTextScrollingNotifyHandler.
        /// </summary>
        void IOnSetCompressedFramePlayerTextScrollingResponse.OnSetCompressedFramePlayerTextScrollingResponse(SetCompressedFramePlayerTextScrollingResponseEventArgs args) => SetCompressedFramePlayerTextScrollingResponseHandler?.Invoke(this, args);

        /// <summary>
        /// No method in this class sends this notify. The event fires only when the
        /// IOnSetCompressedFramePlayerTextScrollingNotify callback below runs, so handlers should
        /// be attached before text scrolling is started.
        /// </summary>
        public event EventHandler<SetCompressedFramePlayerTextScrollingNotifyEventArgs> SetCompressedFramePlayerTextScrollingNotifyHandler;
        /// <summary>
        /// Explicit callback for the notify; when there are no subscribers, the notify is
        /// discarded.
        /// </summary>
        void IOnSetCompressedFramePlayerTextScrollingNotify.OnSetCompressedFramePlayerTextScrollingNotify(SetCompressedFramePlayerTextScrollingNotifyEventArgs args) => SetCompressedFramePlayerTextScrollingNotifyHandler?.Invoke(this, args);

        public event EventHandler<SetCompressedFramePlayerFrameRotationResponseEventArgs> SetCompressedFramePlayerFrameRotationResponseHandler;
        /// <summary>
        /// FrameRotationOptions is an enum, and C# allows any value of its underlying type to be
        /// cast to it. So (FrameRotationOptions)99 compiles and is forwarded unchanged, since
        /// nothing here limits it to the declared members.
        /// </summary>
        public void SetCompressedFramePlayerFrameRotation(FrameRotationOptions frameRotation) => _setCompressedFramePlayerFrameRotationCommand.SetCompressedFramePlayerFrameRotation(frameRotation);
        public void SetCompressedFramePlayerFrameRotation(FrameRotationOptions frameRotation, byte targetId) => _setCompressedFramePlayerFrameRotationCommand.SetCompressedFramePlayerFrameRotation(frameRotation, targetId);
        public Task SetCompressedFramePlayerFrameRotationAsync(FrameRotationOptions frameRotation) => _setCompressedFramePlayerFrameRotationCommand.SetCompressedFramePlayerFrameRotationAsync(frameRotation);
        public Task SetCompressedFramePlayerFrameRotationAsync(FrameRotationOptions frameRotation, byte targetId) => _setCompressedFramePlayerFrameRotationCommand.SetCompressedFramePlayerFrameRotationAsync(frameRotation, targetId);
        /// <summary>
        /// Raises the rotation response with this toy as sender.
        /// </summary>
        void IOnSetCompressedFramePlayerFrameRotationResponse.OnSetCompressedFramePlayerFrameRotationResponse(SetCompressedFramePlayerFrameRotationResponseEventArgs args) => SetCompressedFramePlayerFrameRotationResponseHandler?.Invoke(this, args);

        public event EventHandler<PlayCompressedFramePlayerAnimationResponseEventArgs> PlayCompressedFramePlayerAnimationResponseHandler;
        /// <summary>
        /// animationIndex is a byte, 0 through 255, forwarded unchecked. This plain play call has
        /// its own response event, separate from the loop-option variant further down.
        /// </summary>
        public void PlayCompressedFramePlayerAnimation(byte animationIndex) => _playCompressedFramePlayerAnimationCommand.PlayCompressedFramePlayerAnimation(animationIndex);
        public void PlayCompressedFramePlayerAnimation(byte animationIndex, byte targetId) => _playCompressedFramePlayerAnimationCommand.PlayCompressedFramePlayerAnimation(animationIndex, targetId);
        public Task PlayCompressedFramePlayerAnimationAsync(byte animationIndex) => _playCompressedFramePlayerAnimationCommand.PlayCompressedFramePlayerAnimationAsync(animationIndex);
        public Task PlayCompressedFramePlayerAnimationAsync(byte animationIndex, byte targetId) => _playCompressedFramePlayerAnimationCommand.PlayCompressedFramePlayerAnimationAsync(animationIndex, targetId);
        void IOnPlayCompressedFramePlayerAnimationResponse.OnPlayCompressedFramePlayerAnimationResponse(PlayCompressedFramePlayerAnimationResponseEventArgs args) => PlayCompressedFramePlayerAnimationResponseHandler?.Invoke(this, args);

        public event EventHandler<SaveCompressedFramePlayerAnimationResponseEventArgs> SaveCompressedFramePlayerAnimationResponseHandler;
        /// <summary>
        /// The palette and frame counts travel as separate arguments from their arrays, and nothing
        /// here compares them, so frameCount 4 with a three-element frameIndexes is forwarded as
        /// is. Keeping counts and array lengths in step falls to the caller, and null arrays are
        /// passed through too.
        /// </summary>
        public void SaveCompressedFramePlayerAnimation(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort frameCount, ushort[] frameIndexes) => _saveCompressedFramePlayerAnimationCommand.SaveCompressedFramePlayerAnimation(animationIndex, speedFps, isFadeEnabled, paletteColorCount, paletteRgbValues, frameCount, frameIndexes);
        public void SaveCompressedFramePlayerAnimation(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort frameCount, ushort[] frameIndexes, byte targetId) => _saveCompressedFramePlayerAnimationCommand.SaveCompressedFramePlayerAnimation(animationIndex, speedFps, isFadeEnabled, paletteColorCount, paletteRgbValues, frameCount, frameIndexes, targetId);
        public Task SaveCompressedFramePlayerAnimationAsync(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort frameCount, ushort[] frameIndexes) => _saveCompressedFramePlayerAnimationCommand.SaveCompressedFramePlayerAnimationAsync(animationIndex, speedFps, isFadeEnabled, paletteColorCount, paletteRgbValues, frameCount, frameIndexes);
        public Task SaveCompressedFramePlayerAnimationAsync(byte animationIndex, byte speedFps, bool isFadeEnabled, byte paletteColorCount, byte[] paletteRgbValues, ushort frameCount, ushort[] frameIndexes, byte targetId) => _saveCompressedFramePlayerAnimationCommand.SaveCompressedFramePlayerAnimationAsync(animationIndex, speedFps, isFadeEnabled, paletteColorCount, paletteRgbValues, frameCount, frameIndexes, targetId);
        /// <summary>
        /// Raises the save-animation response; replies to 64-bit frame saves use their own event.
        /// </summary>
        void IOnSaveCompressedFramePlayerAnimationResponse.OnSaveCompressedFramePlayerAnimationResponse(SaveCompressedFramePlayerAnimationResponseEventArgs args) => SaveCompressedFramePlayerAnimationResponseHandler?.Invoke(this, args);

        public event EventHandler<SaveCompressedFramePlayer64BitFrameResponseEventArgs> SaveCompressedFramePlayer64BitFrameResponseHandler;
        /// <summary>
        /// The four ulong values are forwarded in the order given, bit 0 through bit 3 by their
        /// names. Together they carry 4 x 64 = 256 bits alongside the ushort frameIndex.
        /// </summary>
        public void SaveCompressedFramePlayer64BitFrame(ushort frameIndex , ulong colorIndexBit0 , ulong colorIndexBit1 , ulong colorIndexBit2 , ulong colorIndexBit3) => _saveCompressedFramePlayer64BitFrameCommand.SaveCompressedFramePlayer64BitFrame(frameIndex, colorIndexBit0, colorIndexBit1, colorIndexBit2, colorIndexBit3);
        public void SaveCompressedFramePlayer64BitFrame(ushort frameIndex , ulong colorIndexBit0 , ulong colorIndexBit1 , ulong colorIndexBit2 , ulong colorIndexBit3 , byte targetId) => _saveCompressedFramePlayer64BitFrameCommand.SaveCompressedFramePlayer64BitFrame(frameIndex, colorIndexBit0, colorIndexBit1, colorIndexBit2, colorIndexBit3, targetId);
        public Task SaveCompressedFramePlayer64BitFrameAsync(ushort frameIndex , ulong colorIndexBit0 , ulong colorIndexBit1 , ulong colorIndexBit2 , ulong colorIndexBit3) => _saveCompressedFramePlayer64BitFrameCommand.SaveCompressedFramePlayer64BitFrameAsync(frameIndex, colorIndexBit0, colorIndexBit1, colorIndexBit2, colorIndexBit3);
        public Task SaveCompressedFramePlayer64BitFrameAsync(ushort frameIndex , ulong colorIndexBit0 , ulong colorIndexBit1 , ulong colorIndexBit2 , ulong colorIndexBit3 , byte targetId) => _saveCompressedFramePlayer64BitFrameCommand.SaveCompressedFramePlayer64BitFrameAsync(frameIndex, colorIndexBit0, colorIndexBit1, colorIndexBit2, colorIndexBit3, targetId);
        /// <summary>
        /// Raises the 64-bit frame response with this toy as sender.
        /// </summary>
        void IOnSaveCompressedFramePlayer64BitFrameResponse.OnSaveCompressedFramePlayer64BitFrameResponse(SaveCompressedFramePlayer64BitFrameResponseEventArgs args) => SaveCompressedFramePlayer64BitFrameResponseHandler?.Invoke(this, args);

        /// <summary>
        /// Has no send method and fires only from the
        /// IOnCompressedFramePlayerAnimationCompleteNotify callback. A handler attached late misses
        /// any completion already reported.
        /// </summary>
        public event EventHandler<CompressedFramePlayerAnimationCompleteNotifyEventArgs> CompressedFramePlayerAnimationCompleteNotifyHandler;
        /// <summary>
        /// Explicit callback for the completion notify; discarded when no handler is attached.
        /// </summary>
        void IOnCompressedFramePlayerAnimationCompleteNotify.OnCompressedFramePlayerAnimationCompleteNotify(CompressedFramePlayerAnimationCompleteNotifyEventArgs args) => CompressedFramePlayerAnimationCompleteNotifyHandler?.Invoke(this, args);

        public event EventHandler<PlayCompressedFramePlayerAnimationWithLoopOptionResponseEventArgs> PlayCompressedFramePlayerAnimationWithLoopOptionResponseHandler;
        /// <summary>
        /// Uses a separate command from PlayCompressedFramePlayerAnimation, so its reply comes on
        /// PlayCompressedFramePlayerAnimationWithLoopOptionResponseHandler, not on the plain play
        /// event. isLooping is forwarded as given.
        /// </summary>
        public void PlayCompressedFramePlayerAnimationWithLoopOption(byte animationIndex, bool isLooping) => _playCompressedFramePlayerAnimationWithLoopOptionCommand.PlayCompressedFramePlayerAnimationWithLoopOption(animationIndex, isLooping);
        public void PlayCompressedFramePlayerAnimationWithLoopOption(byte animationIndex, bool isLooping, byte targetId) => _playCompressedFramePlayerAnimationWithLoopOptionCommand.PlayCompressedFramePlayerAnimationWithLoopOption(animationIndex, isLooping, targetId);
        public Task PlayCompressedFramePlayerAnimationWithLoopOptionAsync(byte animationIndex, bool isLooping) => _playCompressedFramePlayerAnimationWithLoopOptionCommand.PlayCompressedFramePlayerAnimationWithLoopOptionAsync(animationIndex, isLooping);
        public Task PlayCompressedFramePlayerAnimationWithLoopOptionAsync(byte animationIndex, bool isLooping, byte targetId) => _playCompressedFramePlayerAnimationWithLoopOptionCommand.PlayCompressedFramePlayerAnimationWithLoopOptionAsync(animationIndex, isLooping, targetId);
        void IOnPlayCompressedFramePlayerAnimationWithLoopOptionResponse.OnPlayCompressedFramePlayerAnimationWithLoopOptionResponse(PlayCompressedFramePlayerAnimationWithLoopOptionResponseEventArgs args) => PlayCompressedFramePlayerAnimationWithLoopOptionResponseHandler?.Invoke(this, args);

        public event EventHandler<PauseCompressedFramePlayerAnimationResponseEventArgs> PauseCompressedFramePlayerAnimationResponseHandler;
        /// <summary>
        /// Pause, resume and reset carry no payload beyond the optional targetId. Each has its own
        /// command and response event, so a pause reply is never raised on the resume or reset
        /// event.
        /// </summary>
        public void PauseCompressedFramePlayerAnimation() => _pauseCompressedFramePlayerAnimationCommand.PauseCompressedFramePlayerAnimation();
        public void PauseCompressedFramePlayerAnimation(byte targetId) => _pauseCompressedFramePlayerAnimationCommand.PauseCompressedFramePlayerAnimation(targetId);
        public Task PauseCompressedFramePlayerAnimationAsync() => _pauseCompressedFramePlayerAnimationCommand.PauseCompressedFramePlayerAnimationAsync();
        public Task PauseCompressedFramePlayerAnimationAsync(byte targetId) => _pauseCompressedFramePlayerAnimationCommand.PauseCompressedFramePlayerAnimationAsync(targetId);
        /// <summary>
        /// Raises the pause response only.
        /// </summary>
        void IOnPauseCompressedFramePlayerAnimationResponse.OnPauseCompressedFramePlayerAnimationResponse(PauseCompressedFramePlayerAnimationResponseEventArgs args) => PauseCompressedFramePlayerAnimationResponseHandler?.Invoke(this, args);

        public event EventHandler<ResumeCompressedFramePlayerAnimationResponseEventArgs> ResumeCompressedFramePlayerAnimationResponseHandler;
        /// <summary>
        /// The toy itself tracks no paused state, so a resume without a prior pause is still
        /// forwarded unchanged.
        /// </summary>
        public void ResumeCompressedFramePlayerAnimation() => _resumeCompressedFramePlayerAnimationCommand.ResumeCompressedFramePlayerAnimation();
        public void ResumeCompressedFramePlayerAnimation(byte targetId) => _resumeCompressedFramePlayerAnimationCommand.ResumeCompressedFramePlayerAnimation(targetId);
        public Task ResumeCompressedFramePlayerAnimationAsync() => _resumeCompressedFramePlayerAnimationCommand.ResumeCompressedFramePlayerAnimationAsync();
        public Task ResumeCompressedFramePlayerAnimationAsync(byte targetId) => _resumeCompressedFramePlayerAnimationCommand.ResumeCompressedFramePlayerAnimationAsync(targetId);
        void IOnResumeCompressedFramePlayerAnimationResponse.OnResumeCompressedFramePlayerAnimationResponse(ResumeCompressedFramePlayerAnimationResponseEventArgs args) => ResumeCompressedFramePlayerAnimationResponseHandler?.Invoke(this, args);

        public event EventHandler<ResetCompressedFramePlayerAnimationResponseEventArgs> ResetCompressedFramePlayerAnimationResponseHandler;
        /// <summary>
        /// Forwards to the reset command and changes no state held by this class.
        /// </summary>
        public void ResetCompressedFramePlayerAnimation() => _resetCompressedFramePlayerAnimationCommand.ResetCompressedFramePlayerAnimation();
        public void ResetCompressedFramePlayerAnimation(byte targetId) => _resetCompressedFramePlayerAnimationCommand.ResetCompressedFramePlayerAnimation(targetId);
        public Task ResetCompressedFramePlayerAnimationAsync() => _resetCompressedFramePlayerAnimationCommand.ResetCompressedFramePlayerAnimationAsync();
        public Task ResetCompressedFramePlayerAnimationAsync(byte targetId) => _resetCompressedFramePlayerAnimationCommand.ResetCompressedFramePlayerAnimationAsync(targetId);
        /// <summary>
        /// Raises the reset response with this toy as sender.
        /// </summary>
        void IOnResetCompressedFramePlayerAnimationResponse.OnResetCompressedFramePlayerAnimationResponse(ResetCompressedFramePlayerAnimationResponseEventArgs args) => ResetCompressedFramePlayerAnimationResponseHandler?.Invoke(this, args);

        public event EventHandler<OverrideCompressedFramePlayerAnimationGlobalSettingsResponseEventArgs> OverrideCompressedFramePlayerAnimationGlobalSettingsResponseHandler;
        /// <summary>
        /// speedFps is a raw byte and fadeOption an enum value, and both are forwarded unchecked;
        /// any cast of the enum's underlying type compiles here as well.
        /// </summary>
        public void OverrideCompressedFramePlayerAnimationGlobalSettings(byte speedFps, FadeOverrideOptions fadeOption) => _overrideCompressedFramePlayerAnimationGlobalSettingsCommand.OverrideCompressedFramePlayerAnimationGlobalSettings(speedFps, fadeOption);
        public void OverrideCompressedFramePlayerAnimationGlobalSettings(byte speedFps, FadeOverrideOptions fadeOption, byte targetId) => _overrideCompressedFramePlayerAnimationGlobalSettingsCommand.OverrideCompressedFramePlayerAnimationGlobalSettings(speedFps, fadeOption, targetId);
        public Task OverrideCompressedFramePlayerAnimationGlobalSettingsAsync(byte speedFps, FadeOverrideOptions fadeOption) => _overrideCompressedFramePlayerAnimationGlobalSettingsCommand.OverrideCompressedFramePlayerAnimationGlobalSettingsAsync(speedFps, fadeOption);
        public Task OverrideCompressedFramePlayerAnimationGlobalSettingsAsync(byte speedFps, FadeOverrideOptions fadeOption, byte targetId) => _overrideCompressedFramePlayerAnimationGlobalSettingsCommand.OverrideCompressedFramePlayerAnimationGlobalSettingsAsync(speedFps, fadeOption, targetId);
        /// <summary>
        /// Last callback of the class. Like the others, it forwards args untouched and does nothing
        /// when the override event has no subscribers.
        /// </summary>
        void IOnOverrideCompressedFramePlayerAnimationGlobalSettingsResponse.OnOverrideCompressedFramePlayerAnimationGlobalSettingsResponse(OverrideCompressedFramePlayerAnimationGlobalSettingsResponseEventArgs args) => OverrideCompressedFramePlayerAnimationGlobalSettingsResponseHandler?.Invoke(this, args);
    }
}
