/*
 * Sends a request to release one pin that was set as a GPIO input, id pair (31, 92), and passes
 * the reply back to the toy. Construction registers the instance with the toy as the handler for
 * that pair. A reply yields an UnsetGpioInputPinResponseEventArgs with a status from the source
 * byte, which goes to the toy only if it implements IOnUnsetGpioInputPinResponse. Every send path
 * builds the same four-byte payload holding just the pin number.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal sealed class UnsetGpioInputPinCommand : IUnsetGpioInputPinCommand, IUnsetGpioInputPinTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal UnsetGpioInputPinCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(31,
                92, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // No fields of the reply data are decoded.
            UnsetGpioInputPinResponseEventArgs eventArgs =
                new UnsetGpioInputPinResponseEventArgs(new API.ResponseStatus(source));

            // Toys without the callback interface receive nothing.
            if (_toy is IOnUnsetGpioInputPinResponse onUnsetGpioInputPinResponse)
            {
                onUnsetGpioInputPinResponse.OnUnsetGpioInputPinResponse(eventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// Unsets a GPIO configured for input.
        /// </summary>
        public void UnsetGpioInputPin(uint pin)
        {
            // The default target used by the overloads that take no targetId.
            const byte TargetId = 0xFF;
            UnsetGpioInputPinInternal(pin, TargetId);
        }

        /// <summary>
        /// Unsets a GPIO configured for input.
        /// </summary>
        public void UnsetGpioInputPin(uint pin, byte targetId)
        {
            UnsetGpioInputPinInternal(pin, targetId);
        }

        private void UnsetGpioInputPinInternal(uint pin, byte targetId)
        {
            List<byte> data = new List<byte>();

            // The four pin bytes are reversed from host order, so pin 300 (0x12C) goes out as 00
            // 00 01 2C on a little-endian host.
            var pinBytes = BitConverter.GetBytes(pin);
            Array.Reverse(pinBytes);
            data.AddRange(pinBytes);


            _toy.SendApiCommand(31,
                92, data.ToArray(), targetId);
        }

        /// <summary>
        /// Unsets a GPIO configured for input.
        /// </summary>
        public async Task UnsetGpioInputPinAsync(uint pin)
        {
            const byte TargetId = 0xFF;
            await UnsetGpioInputPinInternalAsync(pin, TargetId);
        }

        /// <summary>
        /// Unsets a GPIO configured for input.
        /// </summary>
        public async Task UnsetGpioInputPinAsync(uint pin, byte targetId)
        {
            await UnsetGpioInputPinInternalAsync(pin, targetId);
        }

        private async Task UnsetGpioInputPinInternalAsync(uint pin, byte targetId)
        {
            // Keep this layout identical to the synchronous builder.
            List<byte> data = new List<byte>();

            var pinBytes = BitConverter.GetBytes(pin);
            Array.Reverse(pinBytes);
            data.AddRange(pinBytes);


            await _toy.SendApiCommandAsync(31,
                92, data.ToArray(), targetId);
        }
    }
}
