using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    /// <summary>
    /// Configures a pin as output and sets its initial level (ids 31, 91). Each reply is passed to
    /// the toy.
    /// </summary>
    internal sealed class SetPinAsGpioOutputCommand : ISetPinAsGpioOutputCommand, ISetPinAsGpioOutputTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SetPinAsGpioOutputCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(31,
                91, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            SetPinAsGpioOutputResponseEventArgs eventArgs =
                new SetPinAsGpioOutputResponseEventArgs(new API.ResponseStatus(source));

            // No event is raised unless the toy implements the callback interface.
            if (_toy is IOnSetPinAsGpioOutputResponse onSetPinAsGpioOutputResponse)
            {
                onSetPinAsGpioOutputResponse.OnSetPinAsGpioOutputResponse(eventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        /// <summary>
        /// Configures a GPIO for output mode and drives the line to an initial state
        /// </summary>
        public void SetPinAsGpioOutput(uint pin, bool initialPinState)
        {
            // Omitting the target sends 0xFF.
            const byte TargetId = 0xFF;
            SetPinAsGpioOutputInternal(pin, initialPinState, TargetId);
        }

        /// <summary>
        /// Configures a GPIO for output mode and drives the line to an initial state
        /// </summary>
        public void SetPinAsGpioOutput(uint pin, bool initialPinState, byte targetId)
        {
            SetPinAsGpioOutputInternal(pin, initialPinState, targetId);
        }

        /// <summary>
        /// Builds a 5-byte payload: the 4-byte big-endian pin followed by a level byte. For
        /// example, pin 3 high becomes 00 00 00 03 01.
        /// </summary>
        private void SetPinAsGpioOutputInternal(uint pin, bool initialPinState, byte targetId)
        {
            List<byte> data = new List<byte>();

            var pinBytes = BitConverter.GetBytes(pin);
            Array.Reverse(pinBytes);
            data.AddRange(pinBytes);

            // The level is sent as exactly 0x01 or 0x00.
            data.Add(initialPinState ? (byte)0x01 : (byte)0x00);


            _toy.SendApiCommand(31,
                91, data.ToArray(), targetId);
        }

        /// <summary>
        /// Configures a GPIO for output mode and drives the line to an initial state
        /// </summary>
        public async Task SetPinAsGpioOutputAsync(uint pin, bool initialPinState)
        {
            const byte TargetId = 0xFF;
            await SetPinAsGpioOutputInternalAsync(pin, initialPinState, TargetId);
        }

        /// <summary>
        /// Configures a GPIO for output mode and drives the line to an initial state
        /// </summary>
        public async Task SetPinAsGpioOutputAsync(uint pin, bool initialPinState, byte targetId)
        {
            await SetPinAsGpioOutputInternalAsync(pin, initialPinState, targetId);
        }

        /// <summary>
        /// Same 5-byte layout as the blocking path.
        /// </summary>
        private async Task SetPinAsGpioOutputInternalAsync(uint pin, bool initialPinState, byte targetId)
        {
            List<byte> data = new List<byte>();

            var pinBytes = BitConverter.GetBytes(pin);
            Array.Reverse(pinBytes);
            data.AddRange(pinBytes);

            data.Add(initialPinState ? (byte)0x01 : (byte)0x00);


            await _toy.SendApiCommandAsync(31,
                91, data.ToArray(), targetId);
        }
    }
}
