/*
 * Switches a toy's unrestricted mode on or off with id pair (31, 94) and passes the reply back to
 * the toy. The constructor registers the instance as the handler for that pair before any send. A
 * reply yields a status-only SetUnrestrictedModeResponseEventArgs, built from the source byte and
 * passed to the toy when it implements IOnSetUnrestrictedModeResponse. The payload is a single
 * flag byte, built the same way by the sync and async paths.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal sealed class SetUnrestrictedModeCommand : ISetUnrestrictedModeCommand, ISetUnrestrictedModeTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SetUnrestrictedModeCommand(Toy toy)
        {
            _toy = toy;
            // This is the same id pair that the send calls in both builders use.
            _toy.RegisterApiResponseHandler(31,
                94, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply data is not read.
            SetUnrestrictedModeResponseEventArgs eventArgs =
                new SetUnrestrictedModeResponseEventArgs(new API.ResponseStatus(source));

            if (_toy is IOnSetUnrestrictedModeResponse onSetUnrestrictedModeResponse)
            {
                onSetUnrestrictedModeResponse.OnSetUnrestrictedModeResponse(eventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// Enable/Disable Unrestricted Mode
        /// </summary>
        public void SetUnrestrictedMode(bool enableUnrestrictedMode)
        {
            // Overloads without a target id send to 0xFF.
            const byte TargetId = 0xFF;
            SetUnrestrictedModeInternal(enableUnrestrictedMode, TargetId);
        }

        /// <summary>
        /// Enable/Disable Unrestricted Mode
        /// </summary>
        public void SetUnrestrictedMode(bool enableUnrestrictedMode, byte targetId)
        {
            SetUnrestrictedModeInternal(enableUnrestrictedMode, targetId);
        }

        private void SetUnrestrictedModeInternal(bool enableUnrestrictedMode, byte targetId)
        {
            List<byte> data = new List<byte>();

            // The bool becomes one byte, 01 for true and 00 for false, so the whole payload is one
            // byte long.
            data.Add(enableUnrestrictedMode ? (byte)0x01 : (byte)0x00);


            _toy.SendApiCommand(31,
                94, data.ToArray(), targetId);
        }

        /// <summary>
        /// Enable/Disable Unrestricted Mode
        /// </summary>
        public async Task SetUnrestrictedModeAsync(bool enableUnrestrictedMode)
        {
            const byte TargetId = 0xFF;
            await SetUnrestrictedModeInternalAsync(enableUnrestrictedMode, TargetId);
        }

        /// <summary>
        /// Enable/Disable Unrestricted Mode
        /// </summary>
        public async Task SetUnrestrictedModeAsync(bool enableUnrestrictedMode, byte targetId)
        {
            await SetUnrestrictedModeInternalAsync(enableUnrestrictedMode, targetId);
        }

        private async Task SetUnrestrictedModeInternalAsync(bool enableUnrestrictedMode, byte targetId)
        {
            List<byte> data = new List<byte>();

            // This is the same one-byte encoding as the synchronous builder.
            data.Add(enableUnrestrictedMode ? (byte)0x01 : (byte)0x00);


            // The returned task completes once the task from SendApiCommandAsync does.
            await _toy.SendApiCommandAsync(31,
                94, data.ToArray(), targetId);
        }
    }
}
