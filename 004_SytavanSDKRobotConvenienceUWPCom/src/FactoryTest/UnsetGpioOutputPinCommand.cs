/*
 * Asks a toy to release a pin configured as a GPIO output, id pair (31, 93), and reports the reply
 * back to the toy. The constructor registers the instance as the handler for that pair. Each reply
 * produces a status-only UnsetGpioOutputPinResponseEventArgs, passed on only when the toy
 * implements IOnUnsetGpioOutputPinResponse. The sync and async builders send the same four-byte
 * pin payload.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal sealed class UnsetGpioOutputPinCommand : IUnsetGpioOutputPinCommand, IUnsetGpioOutputPinTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal UnsetGpioOutputPinCommand(Toy toy)
        {
            _toy = toy;
            // The pair (31, 93) must match the send calls below.
            _toy.RegisterApiResponseHandler(31,
                93, this);
        }

        /// <summary>
        /// This ignores data and dataLength; the status comes from source alone.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            UnsetGpioOutputPinResponseEventArgs eventArgs =
                new UnsetGpioOutputPinResponseEventArgs(new API.ResponseStatus(source));

            if (_toy is IOnUnsetGpioOutputPinResponse onUnsetGpioOutputPinResponse)
            {
                onUnsetGpioOutputPinResponse.OnUnsetGpioOutputPinResponse(eventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// Unsets a GPIO configured for output.
        /// </summary>
        public void UnsetGpioOutputPin(uint pin)
        {
            // The default target when none is supplied.
            const byte TargetId = 0xFF;
            UnsetGpioOutputPinInternal(pin, TargetId);
        }

        /// <summary>
        /// Unsets a GPIO configured for output.
        /// </summary>
        public void UnsetGpioOutputPin(uint pin, byte targetId)
        {
            UnsetGpioOutputPinInternal(pin, targetId);
        }

        private void UnsetGpioOutputPinInternal(uint pin, byte targetId)
        {
            List<byte> data = new List<byte>();

            // BitConverter gives host order, and the reversal puts the high byte first on a
            // little-endian host, so pin 7 becomes 00 00 00 07.
            var pinBytes = BitConverter.GetBytes(pin);
            Array.Reverse(pinBytes);
            data.AddRange(pinBytes);


            _toy.SendApiCommand(31,
                93, data.ToArray(), targetId);
        }

        /// <summary>
        /// Unsets a GPIO configured for output.
        /// </summary>
        public async Task UnsetGpioOutputPinAsync(uint pin)
        {
            const byte TargetId = 0xFF;
            await UnsetGpioOutputPinInternalAsync(pin, TargetId);
        }

        /// <summary>
        /// Unsets a GPIO configured for output.
        /// </summary>
        public async Task UnsetGpioOutputPinAsync(uint pin, byte targetId)
        {
            await UnsetGpioOutputPinInternalAsync(pin, targetId);
        }

        private async Task UnsetGpioOutputPinInternalAsync(uint pin, byte targetId)
        {
            // These are the same four bytes as the synchronous path.
            List<byte> data = new List<byte>();

            var pinBytes = BitConverter.GetBytes(pin);
            Array.Reverse(pinBytes);
            data.AddRange(pinBytes);


            await _toy.SendApiCommandAsync(31,
                93, data.ToArray(), targetId);
        }
    }
}
