/*
 * An SKU reply event; IOnGetSkuResponse in this namespace takes the same args type.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IGetSkuResponse {
        event EventHandler<GetSkuResponseEventArgs> GetSkuResponseHandler;
    }
}
