/*
 * Sends a request with the id pair 29/24 and no payload, then reports only the reply status to the
 * toy. The constructor registers the instance as handler for that pair. Both the blocking and the
 * awaited helpers reuse the pair and default to target 255. Any data in the reply is ignored; the
 * handler builds its event args from the source byte alone.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    internal sealed class GetVersionForUpdatableProcessorsCommand :
        IGetVersionForUpdatableProcessorsCommand,
        IGetVersionForUpdatableProcessorsTargetCommand,
            IApiResponseHandler
    {
        private readonly Toy _toy;
        internal GetVersionForUpdatableProcessorsCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(29, 24, this);
        }
        /// <summary>
        /// The data and dataLength values are not read, so the callback receives no decoded
        /// content.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var apiResponse = new GetVersionForUpdatableProcessorsResponseEventArgs(new ResponseStatus(source));
            // The callback fires only when the Toy instance implements
            // IOnGetVersionForUpdatableProcessorsResponse.
            if (this._toy is IOnGetVersionForUpdatableProcessorsResponse toy)
            {
                toy.OnGetVersionForUpdatableProcessorsResponse(apiResponse);
            }
        }
        /// <summary>
        /// Failure reports for this command produce no callback.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source) { }

        public void GetVersionForUpdatableProcessors()
        {
            byte targetId = 255;// UInt8::MAX,
            this.GetVersionForUpdatableProcessorsInternal(targetId);
        }

        public void GetVersionForUpdatableProcessors(byte targetId)
        {
            this.GetVersionForUpdatableProcessorsInternal(targetId);
        }

        private void GetVersionForUpdatableProcessorsInternal(byte targetId)
        {
            // A null payload means no data bytes accompany the request.
            this._toy.SendApiCommand(29, 24, null, targetId);
        }

        public async Task GetVersionForUpdatableProcessorsAsync()
        {
            byte targetId = 255;// UInt8::MAX,
            await this.GetVersionForUpdatableProcessorsInternalAsync(targetId);
        }

        public async Task GetVersionForUpdatableProcessorsAsync(byte targetId)
        {
            await this.GetVersionForUpdatableProcessorsInternalAsync(targetId);
        }
        private async Task GetVersionForUpdatableProcessorsInternalAsync(byte targetId)
        {
            await this._toy.SendApiCommandAsync(29, 24, null, targetId);
        }
    }
}
