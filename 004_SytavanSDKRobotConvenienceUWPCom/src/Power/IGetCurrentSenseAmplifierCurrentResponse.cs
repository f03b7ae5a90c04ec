/*
 * Exposes one event carrying GetCurrentSenseAmplifierCurrentResponseEventArgs to subscribers,
 * together with the sender.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public interface IGetCurrentSenseAmplifierCurrentResponse
    {
        event EventHandler<GetCurrentSenseAmplifierCurrentResponseEventArgs> GetCurrentSenseAmplifierCurrentResponseHandler;
    }
}
