/*
 * Three-character SKU replies reach subscribers as GetThreeCharacterSkuResponseEventArgs.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetThreeCharacterSkuResponse {
        event EventHandler<GetThreeCharacterSkuResponseEventArgs> GetThreeCharacterSkuResponseHandler;
    }
}
