/*
 * Shares its name with Sytavan's IGetSkuResponse, so qualify it when both namespaces are imported.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetSkuResponse {
        event EventHandler<GetSkuResponseEventArgs> GetSkuResponseHandler;
    }
}
