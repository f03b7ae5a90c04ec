/*
 * Requests the toy's current play-mode identifier and delivers it to the toy. The request has no
 * payload and is sent under the (18, 39) pair, which the constructor registers this instance to
 * receive. HandleApiReponse skips null or empty replies. Otherwise it decodes the first two bytes,
 * most significant first, into a ushort, which is the same order SetPlayModeCommand writes. The
 * identifier and a status built from the source byte reach the toy only if it implements
 * IOnGetPlayModeResponse.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
    /// <summary>
    /// This API command returns the identifier of the current play mode.  
    /// </summary>
    internal sealed class GetPlayModeCommand : IGetPlayModeCommand, IGetPlayModeTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetPlayModeCommand(Toy toy)
        {
            this._toy = toy;
            this._toy.RegisterApiResponseHandler(18, 39, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            if (data == null || data.Length == 0)
            {
                // AN-10100 - CompositeSharp: SDK places a parameter check on response.Data to ensure it's not null
                return;
            }

            // The payload must hold at least two bytes. GetRange throws ArgumentException on a
            // shorter list, for example a one-byte reply that passed the empty check.
            var dataList = new List<byte>(data);
            int dataPos = 0;

            var identifierBytes = dataList.GetRange(dataPos, 2);
            // The wire order is most significant first. Reversing lets BitConverter read it on a
            // little-endian host: bytes 01 02 become 02 01, which decodes to 0x0102 = 258.
            identifierBytes.Reverse();
            var identifier = System.BitConverter.ToUInt16(identifierBytes.ToArray(), 0);
            dataPos += 2;

            var responseEventArgs = new GetPlayModeResponseEventArgs(new ResponseStatus(source), identifier);

            // The identifier reaches callers only through this callback. GetPlayMode itself
            // returns nothing.
            if (this._toy is IOnGetPlayModeResponse onGetPlayModeResponse)
            {
                onGetPlayModeResponse.OnGetPlayModeResponse(responseEventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetPlayMode()
        {
            var targetId = (byte)0xFF;
            this.GetPlayModeInternal(targetId);
        }

        public void GetPlayMode(byte targetId)
        {
            this.GetPlayModeInternal(targetId);
        }

        private void GetPlayModeInternal(byte targetId)
        {
            // There is no payload. The result comes back asynchronously through HandleApiReponse.
            this._toy.SendApiCommand(18, 39, null, targetId);
        }

        public async Task GetPlayModeAsync()
        {
            var targetId = (byte)0xFF;
            await this.GetPlayModeInternalAsync(targetId);
        }

        public async Task GetPlayModeAsync(byte targetId)
        {
            await this.GetPlayModeInternalAsync(targetId);
        }

        private async Task GetPlayModeInternalAsync(byte targetId)
        {
            await this._toy.SendApiCommandAsync(18, 39, null, targetId);
        }
    }
}
