/*
 * Joins an internal one-method callback and a public event through a shared status response args
 * type, so each side handles the same payload.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal interface IOnGetFactoryModeStatusResponse
    {
        void OnGetFactoryModeStatusResponse(GetFactoryModeStatusResponseEventArgs args);
    }

    public interface IGetFactoryModeStatusResponse
    {
        event EventHandler<GetFactoryModeStatusResponseEventArgs> GetFactoryModeStatusResponseHandler;
    }
}
