/*
 * Sends the parameterless write-config-block command under (17, 43) and reports its reply as a
 * WriteConfigBlockResponseEventArgs built from the source byte alone. The constructor registers
 * this instance for replies under the same pair, and the toy receives the event only if it
 * implements IOnWriteConfigBlockResponse. Overloads without a target id use 255, and the sync and
 * async forms differ only in awaiting the send.
 */
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class WriteConfigBlockCommand : IWriteConfigBlockCommand, IWriteConfigBlockTargetCommand, IApiResponseHandler
    {
        private readonly Toys.Toy _toy;

        internal WriteConfigBlockCommand(Toys.Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(17, 43, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var eventArgs = new WriteConfigBlockResponseEventArgs(new global::Sytavan.SDK.Robot.Convenience.UWP.API.ResponseStatus(source));

            if (_toy is IOnWriteConfigBlockResponse response)
            {
                response.OnWriteConfigBlockResponse(eventArgs);
            }
        }

        void global::Sytavan.SDK.Robot.Convenience.UWP.API.IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {

        }

        public void WriteConfigBlock()
        {
            // This is the default target id when the caller names none.
            byte targetId = 255;

            this.WriteConfigBlockInternal(targetId);
        }

        public void WriteConfigBlock(byte targetId)
        {
            this.WriteConfigBlockInternal(targetId);
        }

        private void WriteConfigBlockInternal(byte targetId)
        {
            // The command carries no payload, so null is passed as the data array.
            this._toy.SendApiCommand(17, 43, null, targetId);
        }

        public async Task WriteConfigBlockAsync()
        {
            byte targetId = 255;

            await this.WriteConfigBlockInternalAsync(targetId);
        }

        public async Task WriteConfigBlockAsync(byte targetId)
        {
            await this.WriteConfigBlockInternalAsync(targetId);
        }

        private async Task WriteConfigBlockInternalAsync(byte targetId)
        {
            await this._toy.SendApiCommandAsync(17, 43, null, targetId);
        }
    }
}
