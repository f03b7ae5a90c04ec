/*
 * Drives one GPIO output pin of a toy high or low, id pair (31, 89), and passes the reply back to
 * the toy. The constructor registers the instance as the toy's handler for that pair. Each reply
 * becomes a status-only WriteGpioOutputResponseEventArgs, handed to the toy when it implements
 * IOnWriteGpioOutputResponse. Both builders send five bytes: the pin, then a state flag.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal sealed class WriteGpioOutputCommand : IWriteGpioOutputCommand, IWriteGpioOutputTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal WriteGpioOutputCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(31,
                89, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply data is not decoded; only source feeds the status.
            WriteGpioOutputResponseEventArgs eventArgs =
                new WriteGpioOutputResponseEventArgs(new API.ResponseStatus(source));

            if (_toy is IOnWriteGpioOutputResponse onWriteGpioOutputResponse)
            {
                onWriteGpioOutputResponse.OnWriteGpioOutputResponse(eventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// Write an output state to a GPIO line
        /// </summary>
        public void WriteGpioOutput(uint pin, bool pinState)
        {
            // The default target used when none is given.
            const byte TargetId = 0xFF;
            WriteGpioOutputInternal(pin, pinState, TargetId);
        }

        /// <summary>
        /// Write an output state to a GPIO line
        /// </summary>
        public void WriteGpioOutput(uint pin, bool pinState, byte targetId)
        {
            WriteGpioOutputInternal(pin, pinState, targetId);
        }

        private void WriteGpioOutputInternal(uint pin, bool pinState, byte targetId)
        {
            List<byte> data = new List<byte>();

            // The pin bytes go out most significant first on a little-endian host.
            var pinBytes = BitConverter.GetBytes(pin);
            Array.Reverse(pinBytes);
            data.AddRange(pinBytes);

            // The state flag is 01 for true and 00 for false. Example: setting pin 3 high sends 00
            // 00 00 03 01.
            data.Add(pinState ? (byte)0x01 : (byte)0x00);


            _toy.SendApiCommand(31,
                89, data.ToArray(), targetId);
        }

        /// <summary>
        /// Write an output state to a GPIO line
        /// </summary>
        public async Task WriteGpioOutputAsync(uint pin, bool pinState)
        {
            const byte TargetId = 0xFF;
            await WriteGpioOutputInternalAsync(pin, pinState, TargetId);
        }

        /// <summary>
        /// Write an output state to a GPIO line
        /// </summary>
        public async Task WriteGpioOutputAsync(uint pin, bool pinState, byte targetId)
        {
            await WriteGpioOutputInternalAsync(pin, pinState, targetId);
        }

        private async Task WriteGpioOutputInternalAsync(uint pin, bool pinState, byte targetId)
        {
            // This must produce the same five bytes as the synchronous builder.
            List<byte> data = new List<byte>();

            var pinBytes = BitConverter.GetBytes(pin);
            Array.Reverse(pinBytes);
            data.AddRange(pinBytes);

            data.Add(pinState ? (byte)0x01 : (byte)0x00);


            // The returned task finishes when the send task does.
            await _toy.SendApiCommandAsync(31,
                89, data.ToArray(), targetId);
        }
    }
}
