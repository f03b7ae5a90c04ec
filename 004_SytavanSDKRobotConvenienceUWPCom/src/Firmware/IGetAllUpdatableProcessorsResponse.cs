/*
 * An internal one-method callback interface and a public event interface share the
 * updatable-processors response args type. What the callback receives therefore has the same shape
 * as what event subscribers see.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    internal interface IOnGetAllUpdatableProcessorsResponse
    {
        void OnGetAllUpdatableProcessorsResponse(GetAllUpdatableProcessorsResponseEventArgs args);
    }

    public interface IGetAllUpdatableProcessorsResponse
    {
        event EventHandler<GetAllUpdatableProcessorsResponseEventArgs> GetAllUpdatableProcessorsResponseHandler;
    }
}
