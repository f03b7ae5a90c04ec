/*
 * Configures one pin of a toy as a GPIO input with a pull setting, using id pair (31, 90). The
 * constructor registers the instance as the handler for that pair. Replies carry no parsed data;
 * each becomes a status-only event passed to the toy's IOnSetPinAsGpioInputResponse callback if
 * the toy implements it. All four public overloads reach one of two private builders that send the
 * same five-byte payload.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal sealed class SetPinAsGpioInputCommand : ISetPinAsGpioInputCommand, ISetPinAsGpioInputTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SetPinAsGpioInputCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(31,
                90, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Only the source byte is used; the reply data is ignored.
            SetPinAsGpioInputResponseEventArgs eventArgs =
                new SetPinAsGpioInputResponseEventArgs(new API.ResponseStatus(source));

            // If the toy lacks the callback interface, the reply goes unobserved.
            if (_toy is IOnSetPinAsGpioInputResponse onSetPinAsGpioInputResponse)
            {
                onSetPinAsGpioInputResponse.OnSetPinAsGpioInputResponse(eventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// Configures a GPIO for input with internal pull direction
        /// </summary>
        public void SetPinAsGpioInput(uint pin, GpioPullConfigs pullConfig)
        {
            // The fixed default target for the overloads without targetId.
            const byte TargetId = 0xFF;
            SetPinAsGpioInputInternal(pin, pullConfig, TargetId);
        }

        /// <summary>
        /// Configures a GPIO for input with internal pull direction
        /// </summary>
        public void SetPinAsGpioInput(uint pin, GpioPullConfigs pullConfig, byte targetId)
        {
            SetPinAsGpioInputInternal(pin, pullConfig, targetId);
        }

        private void SetPinAsGpioInputInternal(uint pin, GpioPullConfigs pullConfig, byte targetId)
        {
            List<byte> data = new List<byte>();

            // The pin comes first as four bytes, reversed from host order, so pin 12 becomes 00 00
            // 00 0C on a little-endian host.
            var pinBytes = BitConverter.GetBytes(pin);
            Array.Reverse(pinBytes);
            data.AddRange(pinBytes);

            // The pull setting follows as a single byte holding the enum's numeric value, making
            // five bytes in all.
            data.Add((byte)pullConfig);


            _toy.SendApiCommand(31,
                90, data.ToArray(), targetId);
        }

        /// <summary>
        /// Configures a GPIO for input with internal pull direction
        /// </summary>
        public async Task SetPinAsGpioInputAsync(uint pin, GpioPullConfigs pullConfig)
        {
            const byte TargetId = 0xFF;
            await SetPinAsGpioInputInternalAsync(pin, pullConfig, TargetId);
        }

        /// <summary>
        /// Configures a GPIO for input with internal pull direction
        /// </summary>
        public async Task SetPinAsGpioInputAsync(uint pin, GpioPullConfigs pullConfig, byte targetId)
        {
            await SetPinAsGpioInputInternalAsync(pin, pullConfig, targetId);
        }

        private async Task SetPinAsGpioInputInternalAsync(uint pin, GpioPullConfigs pullConfig, byte targetId)
        {
            // This must mirror the synchronous layout: the pin, then the pull byte.
            List<byte> data = new List<byte>();

            var pinBytes = BitConverter.GetBytes(pin);
            Array.Reverse(pinBytes);
            data.AddRange(pinBytes);

            data.Add((byte)pullConfig);


            await _toy.SendApiCommandAsync(31,
                90, data.ToArray(), targetId);
        }
    }
}
