/*
 * Declares the callback contracts for animatronic responses and notifies. Each internal IOn
 * interface gives a method taking the event args, which command handlers call on the Toy when it
 * implements that interface. Each public interface exposes an EventHandler event of the same args
 * type for app code.
 */
using System;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic
{
    internal interface IOnPlayAnimationCompleteNotify
    {
        void OnPlayAnimationCompleteNotify(PlayAnimationCompleteNotifyEventArgs args);
    }

    internal interface IOnPlayAnimationResponse
    {
        void OnPlayAnimationResponse(PlayAnimationResponseEventArgs args);
    }

    internal interface IOnStopAnimationResponse
    {
        void OnStopAnimationResponse(StopAnimationResponseEventArgs args);
    }

    public interface IPlayAnimationCompleteNotify
    {
        event EventHandler<PlayAnimationCompleteNotifyEventArgs> PlayAnimationCompleteNotifyHandler;
    }

    public interface IPlayAnimationResponse
    {
        event EventHandler<PlayAnimationResponseEventArgs> PlayAnimationResponseHandler;
    }

    public interface IStopAnimationResponse
    {
        event EventHandler<StopAnimationResponseEventArgs> StopAnimationResponseHandler;
    }

    /// <summary>
    /// The leg action, leg position and head position callbacks have only this internal form; no
    /// public event interface for them is declared here.
    /// </summary>
    internal interface IOnLegActionCompleteNotify
    {
        void OnLegActionCompleteNotify(LegActionCompleteNotifyEventArgs args);
    }

    internal interface IOnPerformLegActionResponse
    {
        void OnPerformLegActionResponse(PerformLegActionResponseEventArgs args);
    }

    internal interface IOnSetHeadPositionResponse
    {
        void OnSetHeadPositionResponse(SetHeadPositionResponseEventArgs args);
    }

    internal interface IOnSetLegPositionResponse
    {
        void OnSetLegPositionResponse(SetLegPositionResponseEventArgs args);
    }
}
