/*
 * Sets the toy's play mode by a 16-bit identifier and relays the toy's reply back to it. Both
 * senders write the identifier as two bytes, most significant first on a little-endian host, and
 * send them under the (18, 38) pair. The constructor registers this object as the handler for that
 * pair. HandleApiReponse reads no reply data: it wraps the source byte in a ResponseStatus and
 * passes it on only when the toy implements IOnSetPlayModeResponse. Overloads without a target
 * send to 0xFF.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
    /// <summary>
    /// This API command sets the current play mode by its identifier.  
    /// </summary>
    internal sealed class SetPlayModeCommand : ISetPlayModeCommand, ISetPlayModeTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SetPlayModeCommand(Toy toy)
        {
            this._toy = toy;
            // The handler pair must equal the send pair. The matching read command uses (18, 39),
            // not this pair.
            this._toy.RegisterApiResponseHandler(18, 38, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var responseEventArgs = new SetPlayModeResponseEventArgs(new ResponseStatus(source));

            if (this._toy is IOnSetPlayModeResponse onSetPlayModeResponse)
            {
                onSetPlayModeResponse.OnSetPlayModeResponse(responseEventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void SetPlayMode(ushort identifier)
        {
            var targetId = (byte)0xFF;
            this.SetPlayModeInternal(identifier, targetId);
        }

        public void SetPlayMode(ushort identifier, byte targetId)
        {
            this.SetPlayModeInternal(identifier, targetId);
        }

        private void SetPlayModeInternal(ushort identifier, byte targetId)
        {
            var cmdDataList = new List<byte>();

            // BitConverter yields host-order bytes, and the reverse puts the high byte first.
            // Example: 258 (0x0102) gives 02 01, reversed to 01 02. That is the order
            // GetPlayModeCommand decodes.
            var byteArray = BitConverter.GetBytes(identifier);
            Array.Reverse(byteArray);
            // The payload is always exactly two bytes.
            cmdDataList.AddRange(byteArray);

            this._toy.SendApiCommand(18, 38, cmdDataList.ToArray(), targetId);
        }

        public async Task SetPlayModeAsync(ushort identifier)
        {
            var targetId = (byte)0xFF;
            await this.SetPlayModeInternalAsync(identifier, targetId);
        }

        public async Task SetPlayModeAsync(ushort identifier, byte targetId)
        {
            await this.SetPlayModeInternalAsync(identifier, targetId);
        }

        private async Task SetPlayModeInternalAsync(ushort identifier, byte targetId)
        {
            var cmdDataList = new List<byte>();

            // This must keep the same byte order as the sync sender, since both feed the same
            // command.
            var byteArray = BitConverter.GetBytes(identifier);
            Array.Reverse(byteArray);
            cmdDataList.AddRange(byteArray);

            await this._toy.SendApiCommandAsync(18, 38, cmdDataList.ToArray(), targetId);
        }
    }
}
