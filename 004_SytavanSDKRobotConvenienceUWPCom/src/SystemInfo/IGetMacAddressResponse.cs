/*
 * MAC address replies reach subscribers as GetMacAddressResponseEventArgs.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetMacAddressResponse {
        event EventHandler<GetMacAddressResponseEventArgs> GetMacAddressResponseHandler;
    }
}
