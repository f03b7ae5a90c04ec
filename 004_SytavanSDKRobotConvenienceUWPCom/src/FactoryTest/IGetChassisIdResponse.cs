/*
 * An internal callback interface and a public event interface both carry the same chassis-id
 * response args type.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal interface IOnGetChassisIdResponse
    {
        void OnGetChassisIdResponse(GetChassisIdResponseEventArgs args);
    }

    public interface IGetChassisIdResponse
    {
        event EventHandler<GetChassisIdResponseEventArgs> GetChassisIdResponseHandler;
    }
}
