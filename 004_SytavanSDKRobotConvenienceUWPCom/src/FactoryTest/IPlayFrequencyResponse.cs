/*
 * An internal callback interface and a public event interface share this response's args type, so
 * both ends see one payload.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal interface IOnPlayFrequencyResponse
    {
        void OnPlayFrequencyResponse(PlayFrequencyResponseEventArgs args);
    }

    public interface IPlayFrequencyResponse
    {
        event EventHandler<PlayFrequencyResponseEventArgs> PlayFrequencyResponseHandler;
    }
}
