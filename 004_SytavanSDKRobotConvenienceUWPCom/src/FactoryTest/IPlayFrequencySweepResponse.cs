/*
 * Pairs an internal callback with a public EventHandler event. Both are typed on the sweep
 * response args class, so the callback and the subscribers receive the same payload.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal interface IOnPlayFrequencySweepResponse
    {
        void OnPlayFrequencySweepResponse(PlayFrequencySweepResponseEventArgs args);
    }

    public interface IPlayFrequencySweepResponse
    {
        event EventHandler<PlayFrequencySweepResponseEventArgs> PlayFrequencySweepResponseHandler;
    }
}
