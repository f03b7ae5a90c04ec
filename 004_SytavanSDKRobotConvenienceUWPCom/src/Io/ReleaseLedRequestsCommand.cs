/*
 * Sends the argument-free Io command that releases LED requests and passes the device's reply on
 * to the owning toy. Sync and async overloads default the target id to 255 or take one, and then
 * send with a null payload. The constructor's registration is what routes replies back to this
 * object.
 */
using System;
using System.Threading.Tasks;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Logger;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using Sytavan.SDK.Robot.Convenience.UWP.Utilities;
#region Namespace Imports

#endregion

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    /// <summary>
    /// ReleaseLedRequests Command
    /// </summary>
    internal sealed class ReleaseLedRequestsCommand : IReleaseLedRequestsCommand
                                                          , IReleaseLedRequestsTargetCommand
                                                          , IApiResponseHandler
    {
        /// <summary>
        /// Toy that sends the command and receives the response event; set once.
        /// </summary>
        private readonly Toy _toy;

        internal ReleaseLedRequestsCommand(Toy toy)
        {
            _toy = toy;

            // Registers this instance as the handler for replies to this Io command id.
            _toy.RegisterApiResponseHandler(DeviceId.Io, (byte)IoCommand.ReleaseLedRequests, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply carries no fields, so only the source byte is kept. The event is dropped
            // if the toy does not implement the response interface.
            var response = new ReleaseLedRequestsResponseEventArgs(new ResponseStatus(source));

            (_toy as IOnReleaseLedRequestsResponse)?.OnReleaseLedRequestsResponse(response);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // No command failure handling
        }

        public void ReleaseLedRequests()
        {
            byte targetId = 255;

            ReleaseLedRequestsInternal(targetId);
        }

        public void ReleaseLedRequests(byte targetId)
        {
            ReleaseLedRequestsInternal(targetId);
        }

        private void ReleaseLedRequestsInternal(byte targetId)
        {
            // The command has no arguments, so null is passed in place of a payload.
            _toy.SendApiCommand(DeviceId.Io, (byte)IoCommand.ReleaseLedRequests, null, targetId);
        }

        public async Task ReleaseLedRequestsAsync()
        {
            byte targetId = 255;

            await ReleaseLedRequestsInternalAsync(targetId);
        }

        public async Task ReleaseLedRequestsAsync(byte targetId)
        {
            await ReleaseLedRequestsInternalAsync(targetId);
        }

        /// <summary>
        /// Async path; it awaits the toy's async send with the same null payload.
        /// </summary>
        private async Task ReleaseLedRequestsInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(DeviceId.Io, (byte)IoCommand.ReleaseLedRequests, null, targetId);
        }
    }
}
