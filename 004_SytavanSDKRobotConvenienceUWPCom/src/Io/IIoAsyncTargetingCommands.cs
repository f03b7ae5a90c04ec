using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    /// <summary>
    /// Implemented by the <see cref="SetLedCommand"/> class, when
    /// <c>targetId</c> is known and not taken from <see cref="Toys.Toy"/>.
    /// </summary>
    public interface ISetLedTargetCommand
    {
        /// <summary>
        /// The caller chooses the target; the overloads without one use 255.
        /// </summary>
        void SetLed(byte ledIndex, byte red, byte green, byte blue, byte targetId);
        Task SetLedAsync(byte ledIndex, byte red, byte green, byte blue, byte targetId);
    }
    /// <summary>
    /// Implemented by the <see cref="SetCompressedFramePlayerCommand"/> class, when
    /// <c>targetId</c> is known and not taken from <see cref="Toys.Toy"/>.
    /// </summary>
    public interface ISetCompressedFramePlayerTargetCommand
    {
        /// <summary>
        /// At most the first 192 bytes of rgbValues are sent.
        /// </summary>
        void SetCompressedFramePlayer(byte[] rgbValues, byte targetId);
        Task SetCompressedFramePlayerAsync(byte[] rgbValues, byte targetId);
    }
    /// <summary>
    /// Implemented by the <see cref="SetCompressedFramePlayerFrameRotationCommand"/> class, when
    /// <c>targetId</c> is known and not taken from <see cref="Toys.Toy"/>.
    /// </summary>
    public interface ISetCompressedFramePlayerFrameRotationTargetCommand
    {
        /// <summary>
        /// The rotation is sent as a single byte.
        /// </summary>
        void SetCompressedFramePlayerFrameRotation(FrameRotationOptions frameRotation, byte targetId);
        Task SetCompressedFramePlayerFrameRotationAsync(FrameRotationOptions frameRotation, byte targetId);
    }
    /// <summary>
    /// Implemented by the <see cref="SetCompressedFramePlayerOneColorCommand"/> class, when
    /// <c>targetId</c> is known and not taken from <see cref="Toys.Toy"/>.
    /// </summary>
    public interface ISetCompressedFramePlayerOneColorTargetCommand
    {
        /// <summary>
        /// Sent as three bytes, red, green, blue.
        /// </summary>
        void SetCompressedFramePlayerOneColor(byte red, byte green, byte blue, byte targetId);
        Task SetCompressedFramePlayerOneColorAsync(byte red, byte green, byte blue, byte targetId);
    }
    /// <summary>
    /// Implemented by the <see cref="SetCompressedFramePlayerPixelCommand"/> class, when
    /// <c>targetId</c> is known and not taken from <see cref="Toys.Toy"/>.
    /// </summary>
    public interface ISetCompressedFramePlayerPixelTargetCommand
    {
        /// <summary>
        /// Sent as five bytes in parameter order, with no range check on x or y.
        /// </summary>
        void SetCompressedFramePlayerPixel(byte x, byte y, byte red, byte green, byte blue, byte targetId);
        Task SetCompressedFramePlayerPixelAsync(byte x, byte y, byte red, byte green, byte blue, byte targetId);
    }
    /// <summary>
    /// Implemented by the <see cref="SetCompressedFramePlayerSingleCharacterCommand"/> class, when
    /// <c>targetId</c> is known and not taken from <see cref="Toys.Toy"/>.
    /// </summary>
    public interface ISetCompressedFramePlayerSingleCharacterTargetCommand
    {
        /// <summary>
        /// The character is sent as a raw byte after the color.
        /// </summary>
        void SetCompressedFramePlayerSingleCharacter(byte red, byte green, byte blue, byte character, byte targetId);
        Task SetCompressedFramePlayerSingleCharacterAsync(byte red, byte green, byte blue, byte character, byte targetId);
    }
    /// <summary>
    /// Implemented by the <see cref="SetCompressedFramePlayerTextScrollingCommand"/> class, when
    /// <c>targetId</c> is known and not taken from <see cref="Toys.Toy"/>.
    /// </summary>
    public interface ISetCompressedFramePlayerTextScrollingTargetCommand
    {
        /// <summary>
        /// The text is encoded as ISO-8859-1 and appended after the five fixed bytes, and it must
        /// not be null.
        /// </summary>
        void SetCompressedFramePlayerTextScrolling(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text, byte targetId);
        Task SetCompressedFramePlayerTextScrollingAsync(byte red, byte green, byte blue, byte speed, bool isLoopEnabled, string text, byte targetId);
    }
    /// <summary>
    /// Implemented by the <see cref="StartIdleLedAnimationCommand"/> class, when
    /// <c>targetId</c> is known and not taken from <see cref="Toys.Toy"/>.
    /// </summary>
    public interface IStartIdleLedAnimationTargetCommand
    {
        /// <summary>
        /// Sends no payload; only the target is chosen.
        /// </summary>
        void StartIdleLedAnimation(byte targetId);
        Task StartIdleLedAnimationAsync(byte targetId);
    }
    /// <summary>
    /// Implemented by the <see cref="StopAllAudioCommand"/> class, when
    /// <c>targetId</c> is known and not taken from <see cref="Toys.Toy"/>.
    /// </summary>
    public interface IStopAllAudioTargetCommand
    {
        /// <summary>
        /// Sends no payload; only the target is chosen.
        /// </summary>
        void StopAllAudio(byte targetId);
        Task StopAllAudioAsync(byte targetId);
    }
}
