/*
 * Sends a one-byte payload holding an ApplicationIndexes value with the pair (17, 73), and raises
 * a JumpToProcessorApplicationResponseEventArgs containing only a status when a reply arrives. The
 * constructor registers this object under that pair. Every public overload funnels into one of two
 * private helpers; each helper builds the same single-byte payload and differs only in whether it
 * awaits the send. The reply payload is ignored, and failures raise nothing.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class JumpToProcessorApplicationCommand : IJumpToProcessorApplicationCommand, IJumpToProcessorApplicationTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal JumpToProcessorApplicationCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(17, 73, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply's data is not read, so null or empty data still yields an event built from
            // the source byte alone.
            var jumpToProcessorApplicationResponseEventArgs = new JumpToProcessorApplicationResponseEventArgs(
                new ResponseStatus(source));
            
            // The event is delivered only when the toy implements
            // IOnJumpToProcessorApplicationResponse.
            if (_toy is IOnJumpToProcessorApplicationResponse)
            {
                (_toy as IOnJumpToProcessorApplicationResponse).OnJumpToProcessorApplicationResponse(jumpToProcessorApplicationResponseEventArgs);
            }
        }
        /// <summary>
        /// A failure reply produces no callback.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here
        }

        public void JumpToProcessorApplication(ApplicationIndexes applicationIndex)
        {
            // Overloads without a target send to 255; the others forward the caller's target id
            // unchanged.
            byte targetId = 255;
            JumpToProcessorApplicationInternal(applicationIndex, targetId);
        }

        public void JumpToProcessorApplication(ApplicationIndexes applicationIndex, byte targetId)
        {
            JumpToProcessorApplicationInternal(applicationIndex, targetId);
        }

        private void JumpToProcessorApplicationInternal(ApplicationIndexes applicationIndex, byte targetId)
        {
            // The payload is exactly one byte: the enum value cast to byte. For example, an index
            // whose numeric value is 1 is sent as {0x01}.
            List<byte> payloadData = new List<byte>();
            payloadData.Add((byte)applicationIndex);

            _toy.SendApiCommand(17, 73, payloadData.ToArray(), targetId);
        }

        public async Task JumpToProcessorApplicationAsync(ApplicationIndexes applicationIndex)
        {
            byte targetId = 255;
            await JumpToProcessorApplicationInternalAsync(applicationIndex, targetId);
        }

        public async Task JumpToProcessorApplicationAsync(ApplicationIndexes applicationIndex, byte targetId)
        {
            await JumpToProcessorApplicationInternalAsync(applicationIndex, targetId);
        }

        private async Task JumpToProcessorApplicationInternalAsync(ApplicationIndexes applicationIndex, byte targetId)
        {
            // This builds the same one-byte payload as the sync helper, so both paths put
            // identical bytes on the wire.
            List<byte> payloadData = new List<byte>();
            payloadData.Add((byte)applicationIndex);


            // Exceptions from SendApiCommandAsync surface through the Task returned to the caller.
            await _toy.SendApiCommandAsync(17, 73, payloadData.ToArray(), targetId);
        }
    }
}
