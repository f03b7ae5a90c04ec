/*
 * Declares the contracts for display queries and display notifications. Public command interfaces
 * send a request, public response interfaces expose an event, and internal On... interfaces are
 * how a parsed reply reaches whatever implements them. Each query has a plain interface and a
 * Target variant whose methods add a byte target id. Each also offers a blocking void call beside
 * an async Task call. Neither call returns data, so a caller that wants the result must already be
 * subscribed when the reply arrives.
 */
using System;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Display
{
    /// <summary>
    /// The plain form takes no target, while the Target form below adds one. A single class can
    /// implement both, as the drive command classes do with their pairs.
    /// </summary>
    public interface IGetDisplayBackgroundColorCommand
    {
        void GetDisplayBackgroundColor();
        /// <summary>
        /// The Task carries no value, so awaiting it does not yield the background color; the color
        /// can only arrive through a callback or event.
        /// </summary>
        Task GetDisplayBackgroundColorAsync();
    }

    public interface IGetDisplayBackgroundColorTargetCommand
    {
        void GetDisplayBackgroundColor(byte targetId);
        Task GetDisplayBackgroundColorAsync(byte targetId);
    }

    public interface IGetDisplayDrawStatusCommand
    {
        void GetDisplayDrawStatus();
        Task GetDisplayDrawStatusAsync();
    }

    public interface IGetDisplayDrawStatusTargetCommand
    {
        void GetDisplayDrawStatus(byte targetId);
        Task GetDisplayDrawStatusAsync(byte targetId);
    }

    public interface IGetDisplayModeCommand
    {
        void GetDisplayMode();
        Task GetDisplayModeAsync();
    }

    public interface IGetDisplayModeTargetCommand
    {
        void GetDisplayMode(byte targetId);
        Task GetDisplayModeAsync(byte targetId);
    }

    public interface IGetDisplayProtectionStatusCommand
    {
        void GetDisplayProtectionStatus();
        Task GetDisplayProtectionStatusAsync();
    }

    public interface IGetDisplayProtectionStatusTargetCommand
    {
        void GetDisplayProtectionStatus(byte targetId);
        Task GetDisplayProtectionStatusAsync(byte targetId);
    }

    public interface IGetDisplayRotationCommand
    {
        void GetDisplayRotation();
        Task GetDisplayRotationAsync();
    }

    public interface IGetDisplayRotationTargetCommand
    {
        void GetDisplayRotation(byte targetId);
        Task GetDisplayRotationAsync(byte targetId);
    }

    public interface IGetLiveSensorMaskCommand
    {
        void GetLiveSensorMask();
        Task GetLiveSensorMaskAsync();
    }

    public interface IGetLiveSensorMaskTargetCommand
    {
        void GetLiveSensorMask(byte targetId);
        Task GetLiveSensorMaskAsync(byte targetId);
    }

    public interface IGetTextColorCommand
    {
        void GetTextColor();
        Task GetTextColorAsync();
    }

    public interface IGetTextColorTargetCommand
    {
        void GetTextColor(byte targetId);
        Task GetTextColorAsync(byte targetId);
    }

    /// <summary>
    /// Being internal, these callbacks are not visible to public callers. Only code inside the
    /// assembly can implement them and receive replies this way.
    /// </summary>
    internal interface IOnGetDisplayBackgroundColorResponse
    {
        void OnGetDisplayBackgroundColorResponse(GetDisplayBackgroundColorResponseEventArgs args);
    }

    internal interface IOnGetDisplayDrawStatusResponse
    {
        void OnGetDisplayDrawStatusResponse(GetDisplayDrawStatusResponseEventArgs args);
    }

    /// <summary>
    /// Enable...Asyncs uses three parts. This command interface switches the notifications on or
    /// off, the public response interface exposes the acknowledgement event, and the internal On...
    /// interface is how a handler delivers that acknowledgement.
    /// </summary>
    public interface IEnableAnimationCompleteAsyncsCommand
    {
        void EnableAnimationCompleteAsyncs(bool isEnabled);
        Task EnableAnimationCompleteAsyncsAsync(bool isEnabled);
    }

    public interface IEnableAnimationCompleteAsyncsResponse
    {
        event EventHandler<EnableAnimationCompleteAsyncsResponseEventArgs> EnableAnimationCompleteAsyncsResponseHandler;
    }

    internal interface IOnEnableAnimationCompleteAsyncsResponse
    {
        void OnEnableAnimationCompleteAsyncsResponse(EnableAnimationCompleteAsyncsResponseEventArgs args);
    }

    public interface IEnableDisplayProtectionAsyncsCommand
    {
        void EnableDisplayProtectionAsyncs(bool isEnabled);
        Task EnableDisplayProtectionAsyncsAsync(bool isEnabled);
    }

    public interface IEnableDisplayProtectionAsyncsResponse
    {
        event EventHandler<EnableDisplayProtectionAsyncsResponseEventArgs> EnableDisplayProtectionAsyncsResponseHandler;
    }

    internal interface IOnEnableDisplayProtectionAsyncsResponse
    {
        void OnEnableDisplayProtectionAsyncsResponse(EnableDisplayProtectionAsyncsResponseEventArgs args);
    }

    public interface IGetAnimationCompleteStatusCommand
    {
        void GetAnimationCompleteStatus();
        Task GetAnimationCompleteStatusAsync();
    }

    public interface IGetAnimationCompleteStatusResponse
    {
        event EventHandler<GetAnimationCompleteStatusResponseEventArgs> GetAnimationCompleteStatusResponseHandler;
    }

    internal interface IOnGetAnimationCompleteStatusResponse
    {
        void OnGetAnimationCompleteStatusResponse(GetAnimationCompleteStatusResponseEventArgs args);
    }

    /// <summary>
    /// Unlike the queries above, this notification has no send method, only an event and an
    /// internal callback. Nothing in these interfaces requests it.
    /// </summary>
    public interface IAnimationCompleteAsync
    {
        event EventHandler<AnimationCompleteAsyncEventArgs> AnimationCompleteAsyncHandler;
    }

    internal interface IOnAnimationCompleteAsync
    {
        void OnAnimationCompleteAsync(AnimationCompleteAsyncEventArgs args);
    }

    /// <summary>
    /// This has the same shape as the animation-complete notification: a public event plus an
    /// internal On... method that feeds it.
    /// </summary>
    public interface IDisplayProtectionChangedAsync
    {
        event EventHandler<DisplayProtectionChangedAsyncEventArgs> DisplayProtectionChangedAsyncHandler;
    }

    internal interface IOnDisplayProtectionChangedAsync
    {
        void OnDisplayProtectionChangedAsync(DisplayProtectionChangedAsyncEventArgs args);
    }
}
