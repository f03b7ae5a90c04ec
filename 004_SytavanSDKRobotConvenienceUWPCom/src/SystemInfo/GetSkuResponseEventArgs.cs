/*
 * Event payload for a SKU reply. It pairs the response status with the SKU as a string, and both
 * are set by the constructor and read-only afterwards.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetSkuResponseEventArgs : System.EventArgs
    {
        public string Sku { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetSkuResponseEventArgs(IResponseStatus responseStatus, string sku)
        {
            this.Sku = sku;

            this.ResponseStatus = responseStatus;
        }
    }
}
