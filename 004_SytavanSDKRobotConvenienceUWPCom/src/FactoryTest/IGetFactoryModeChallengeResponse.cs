/*
 * Pairs an internal callback with a public EventHandler event. Both use the challenge response
 * args type, so the callback and the subscribers receive one payload shape.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal interface IOnGetFactoryModeChallengeResponse
    {
        void OnGetFactoryModeChallengeResponse(GetFactoryModeChallengeResponseEventArgs args);
    }

    public interface IGetFactoryModeChallengeResponse
    {
        event EventHandler<GetFactoryModeChallengeResponseEventArgs> GetFactoryModeChallengeResponseHandler;
    }
}
