/*
 * Requests a one-byte code from the toy with the pair (17, 63) and reports it as a SosMessages
 * value in GetSosMessageResponseEventArgs. The constructor registers this object under that pair,
 * and every send overload passes a null payload. The parameterless overloads use target id 255.
 * The reply handler casts the first payload byte to the enum and hands the event to the toy when
 * it implements IOnGetSosMessageResponse.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class GetSosMessageCommand : IGetSosMessageCommand, IGetSosMessageTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetSosMessageCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(17, 63, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null and empty payloads are skipped, so the single-byte read below always has at
            // least one byte.
            if (data == null) return;
            if (data.Length == 0) return;

            List<byte> listData = new List<byte>(data);
            var index = 0;

            // The cast accepts any byte, including values with no named SosMessages member. For
            // example, byte 3 becomes (SosMessages)3 whether or not that member is defined.
            var message = (SosMessages)listData.GetRange(index, 1)[0];
            index += 1;

            var getSosMessageResponseEventArgs = new GetSosMessageResponseEventArgs(
                new ResponseStatus(source),
                message);
            
            // The message reaches the toy only through IOnGetSosMessageResponse.
            if (_toy is IOnGetSosMessageResponse)
            {
                (_toy as IOnGetSosMessageResponse).OnGetSosMessageResponse(getSosMessageResponseEventArgs);
            }
        }
        /// <summary>
        /// No event is raised on failure.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here
        }

        public void GetSosMessage()
        {
            byte targetId = 255;
            GetSosMessageInternal(targetId);
        }

        public void GetSosMessage(byte targetId)
        {
            GetSosMessageInternal(targetId);
        }

        private void GetSosMessageInternal(byte targetId)
        {

            _toy.SendApiCommand(17, 63, null, targetId);
        }

        public async Task GetSosMessageAsync()
        {
            byte targetId = 255;
            await GetSosMessageInternalAsync(targetId);
        }

        public async Task GetSosMessageAsync(byte targetId)
        {
            await GetSosMessageInternalAsync(targetId);
        }

        private async Task GetSosMessageInternalAsync(byte targetId)
        {

            // Exceptions from the async send surface through the Task that the public async
            // overloads return.
            await _toy.SendApiCommandAsync(17, 63, null, targetId);
        }
    }
}
