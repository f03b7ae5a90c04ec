/*
 * Queries whether the toy is still in its out-of-box state and delivers the answer to the toy. The
 * request carries no payload and goes out under the (18, 43) pair, which the constructor registers
 * this instance to handle. When a reply arrives, HandleApiReponse drops it if the data is null or
 * empty. Otherwise it reads the first byte as a flag, pairs it with a status built from the source
 * byte, and calls the toy if the toy implements IOnGetOutOfBoxStateResponse. Results arrive only
 * through that callback, never as return values.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemMode
{
    /// <summary>
    /// This command is used to check if the toy is still in the Out of Box state.
    /// </summary>
    internal sealed class GetOutOfBoxStateCommand : IGetOutOfBoxStateCommand, IGetOutOfBoxStateTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetOutOfBoxStateCommand(Toy toy)
        {
            this._toy = toy;
            this._toy.RegisterApiResponseHandler(18, 43, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            if (data == null || data.Length == 0)
            {
                // AN-10100 - CompositeSharp: SDK places a parameter check on response.Data to ensure it's not null
                return;
            }

            // Only the first byte is decoded. Any nonzero value means enabled, so 0x01 or 0x02
            // gives true and 0x00 gives false; extra bytes are ignored.
            var dataList = new List<byte>(data);
            int dataPos = 0;

            var isEnabled = dataList.GetRange(dataPos, 1)[0] != 0;
            dataPos += 1;

            var responseEventArgs = new GetOutOfBoxStateResponseEventArgs(new ResponseStatus(source), isEnabled);

            // This is the only place the decoded state is handed out.
            if (this._toy is IOnGetOutOfBoxStateResponse onGetOutOfBoxStateResponse)
            {
                onGetOutOfBoxStateResponse.OnGetOutOfBoxStateResponse(responseEventArgs);
            }
        }


        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void GetOutOfBoxState()
        {
            var targetId = (byte)0xFF;
            this.GetOutOfBoxStateInternal(targetId);
        }

        public void GetOutOfBoxState(byte targetId)
        {
            this.GetOutOfBoxStateInternal(targetId);
        }

        private void GetOutOfBoxStateInternal(byte targetId)
        {
            // This call returns before the answer exists. The state arrives later through
            // HandleApiReponse.
            this._toy.SendApiCommand(18, 43, null, targetId);
        }

        public async Task GetOutOfBoxStateAsync()
        {
            var targetId = (byte)0xFF;
            await this.GetOutOfBoxStateInternalAsync(targetId);
        }

        public async Task GetOutOfBoxStateAsync(byte targetId)
        {
            await this.GetOutOfBoxStateInternalAsync(targetId);
        }

        private async Task GetOutOfBoxStateInternalAsync(byte targetId)
        {
            // Awaiting this covers only the send. The decoded state still comes through the toy
            // callback.
            await this._toy.SendApiCommandAsync(18, 43, null, targetId);
        }
    }
}
