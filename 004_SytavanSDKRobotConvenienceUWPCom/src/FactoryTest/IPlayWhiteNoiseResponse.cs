/*
 * Pairs an internal callback with a public event. Both use the same white-noise response args
 * type, so the callback and the subscribers receive one payload shape.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal interface IOnPlayWhiteNoiseResponse
    {
        void OnPlayWhiteNoiseResponse(PlayWhiteNoiseResponseEventArgs args);
    }

    public interface IPlayWhiteNoiseResponse
    {
        event EventHandler<PlayWhiteNoiseResponseEventArgs> PlayWhiteNoiseResponseHandler;
    }
}
