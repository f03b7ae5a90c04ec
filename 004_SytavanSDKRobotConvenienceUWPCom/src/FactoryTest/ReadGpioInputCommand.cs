/*
 * Asks a toy for the state of one GPIO pin, id pair (31, 88), and delivers the answer as a bool.
 * The constructor registers the instance as the handler for that pair. Sending packs only the pin
 * number. HandleApiReponse decodes the first data byte of the reply and passes it, with a status
 * from the source byte, to the toy's IOnReadGpioInputResponse callback when the toy implements it.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal sealed class ReadGpioInputCommand : IReadGpioInputCommand, IReadGpioInputTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal ReadGpioInputCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(31,
                88, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A missing or empty payload has no state byte, so the reply is dropped without a
            // callback.
            if (data == null || data.Length == 0)
            {
                return;
            }
            List<byte> payload = new List<byte>(data);
            int offset = 0;
            // Any nonzero first byte counts as true: 0x00 gives false, while 0x01 or 0x02 give
            // true. Bytes after the first are ignored.
            bool inputState = payload.GetRange(offset, 1)[0] != 0x00;
            offset += 1;
            ReadGpioInputResponseEventArgs eventArgs =
                new ReadGpioInputResponseEventArgs(new API.ResponseStatus(source), inputState);

            if (_toy is IOnReadGpioInputResponse onReadGpioInputResponse)
            {
                onReadGpioInputResponse.OnReadGpioInputResponse(eventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// Read the input state of a GPIO line
        /// </summary>
        public void ReadGpioInput(uint pin)
        {
            // The default target when the caller gives none.
            const byte TargetId = 0xFF;
            ReadGpioInputInternal(pin, TargetId);
        }

        /// <summary>
        /// Read the input state of a GPIO line
        /// </summary>
        public void ReadGpioInput(uint pin, byte targetId)
        {
            ReadGpioInputInternal(pin, targetId);
        }

        private void ReadGpioInputInternal(uint pin, byte targetId)
        {
            List<byte> data = new List<byte>();

            // The pin goes out as four bytes, most significant first on a little-endian host, so
            // pin 5 becomes 00 00 00 05.
            var pinBytes = BitConverter.GetBytes(pin);
            Array.Reverse(pinBytes);
            data.AddRange(pinBytes);


            _toy.SendApiCommand(31,
                88, data.ToArray(), targetId);
        }

        /// <summary>
        /// Read the input state of a GPIO line
        /// </summary>
        public async Task ReadGpioInputAsync(uint pin)
        {
            const byte TargetId = 0xFF;
            await ReadGpioInputInternalAsync(pin, TargetId);
        }

        /// <summary>
        /// Read the input state of a GPIO line
        /// </summary>
        public async Task ReadGpioInputAsync(uint pin, byte targetId)
        {
            await ReadGpioInputInternalAsync(pin, targetId);
        }

        private async Task ReadGpioInputInternalAsync(uint pin, byte targetId)
        {
            // This uses the same four-byte layout as the synchronous path.
            List<byte> data = new List<byte>();

            var pinBytes = BitConverter.GetBytes(pin);
            Array.Reverse(pinBytes);
            data.AddRange(pinBytes);


            await _toy.SendApiCommandAsync(31,
                88, data.ToArray(), targetId);
        }
    }
}
