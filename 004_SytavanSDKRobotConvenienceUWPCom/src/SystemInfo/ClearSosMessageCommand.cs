/*
 * Sends a clear-SOS-message request to the toy and routes the reply back to it. The constructor
 * registers this instance for the (17, 68) pair, which is the pair both senders use.
 * HandleApiReponse wraps the reply's source byte in a ResponseStatus and ignores the data bytes.
 * It calls the toy only if the toy implements IOnClearSosMessageResponse, so a toy without that
 * interface never sees the reply. Overloads without a target send to 0xFF.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    /// <summary>
    /// Clear the SOS characters memory
    /// </summary>
    internal sealed class ClearSosMessageCommand : IClearSosMessageCommand, IClearSosMessageTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal ClearSosMessageCommand(Toy toy)
        {
            this._toy = toy;
            // The handler pair must match the send pair below, or replies to this command will not
            // reach this object.
            this._toy.RegisterApiResponseHandler(17, 68, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var responseEventArgs = new ClearSosMessageResponseEventArgs(new ResponseStatus(source));

            // The pattern match is the only delivery path, so a toy lacking this interface
            // silently drops the result.
            if (this._toy is IOnClearSosMessageResponse onClearSosMessageResponse)
            {
                onClearSosMessageResponse.OnClearSosMessageResponse(responseEventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void ClearSosMessage()
        {
            var targetId = (byte)0xFF;
            this.ClearSosMessageInternal(targetId);
        }

        public void ClearSosMessage(byte targetId)
        {
            this.ClearSosMessageInternal(targetId);
        }

        private void ClearSosMessageInternal(byte targetId)
        {
            // No payload is sent, so the data argument is null.
            this._toy.SendApiCommand(17, 68, null, targetId);
        }

        public async Task ClearSosMessageAsync()
        {
            var targetId = (byte)0xFF;
            await this.ClearSosMessageInternalAsync(targetId);
        }

        public async Task ClearSosMessageAsync(byte targetId)
        {
            await this.ClearSosMessageInternalAsync(targetId);
        }

        private async Task ClearSosMessageInternalAsync(byte targetId)
        {
            await this._toy.SendApiCommandAsync(17, 68, null, targetId);
        }
    }
}
