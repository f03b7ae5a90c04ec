/*
 * Event payload for a three-character SKU reply. It pairs the response status with the SKU string,
 * and both are set by the constructor and read-only to outside code.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetThreeCharacterSkuResponseEventArgs : System.EventArgs
    {
        public string Sku { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetThreeCharacterSkuResponseEventArgs(IResponseStatus responseStatus, string sku)
        {
            this.Sku = sku;

            this.ResponseStatus = responseStatus;
        }
    }
}
