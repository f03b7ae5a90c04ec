/*
 * Sends an I2C scan request with the id pair 31/96 and returns the raw reply bytes to the toy's
 * callback. The outgoing payload is the instance byte followed by at most 128 address bytes from
 * the caller's array. The private sync and async helpers build that payload in the same way. The
 * reply handler copies up to 128 bytes, bounded by dataLength. It passes them on unchanged,
 * together with a ResponseStatus from the source byte, when the toy implements IOnI2CScanResponse.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal sealed class I2CScanCommand :
        II2CScanCommand,
        II2CScanTargetCommand,
            IApiResponseHandler
    {
        private readonly Toy _toy;
        internal I2CScanCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(31, 96, this);
        }
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // A null or empty reply returns without a callback.
            if (data == null ||
                data.Length == 0)
            {
                return;
            }

            var pBuf = new List<byte>(data);

            int offset = 0;
            var responseBytes = new List<byte>();
            // Two limits bound the copy: 128 bytes at most, and no more than dataLength. For
            // example, dataLength 3 copies three bytes, while a 200-byte reply with dataLength 200
            // copies the first 128.
            for (var i = 0; i < 128; i++)
            {
                // Only dataLength is checked, not data.Length; if dataLength is larger than the
                // array, GetRange throws ArgumentException once the offset passes the end of the
                // array.
                if (offset >= dataLength)
                {
                    break;
                }
                var responseByte = pBuf.GetRange(offset, 1)[0];
                offset += 1;
                responseBytes.Add(responseByte);
            }

            var apiResponse = new I2CScanResponseEventArgs(new ResponseStatus(source), responseBytes.ToArray());
            if (this._toy is IOnI2CScanResponse toy)
            {
                toy.OnI2CScanResponse(apiResponse);
            }
        }
        /// <summary>
        /// Failure reports for this command produce no callback.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source) { }

        public void I2CScan(byte twiInstance, byte[] twiAddress)
        {
            byte targetId = 255;// UInt8::MAX,
            this.I2CScanInternal(twiInstance, twiAddress, targetId);
        }

        public void I2CScan(byte twiInstance, byte[] twiAddress, byte targetId)
        {
            this.I2CScanInternal(twiInstance, twiAddress, targetId);
        }

        private void I2CScanInternal(byte twiInstance, byte[] twiAddress, byte targetId)
        {
            List<byte> commandData = new List<byte>();


            // The instance byte always comes first, ahead of the addresses.
            commandData.Add(twiInstance);
            // A null twiAddress throws NullReferenceException here, before anything is sent. An
            // empty array sends only the instance byte.
            for (var i = 0; i < twiAddress.Length; i++)
            {
                // The cap keeps the payload at no more than 129 bytes: 130 addresses send 1 + 128
                // bytes, and the rest are silently dropped.
                if (i >= 128)
                {
                    break;
                }

                commandData.Add(twiAddress[i]);
            }

            this._toy.SendApiCommand(31, 96, commandData.ToArray(), targetId);
        }

        public async Task I2CScanAsync(byte twiInstance, byte[] twiAddress)
        {
            byte targetId = 255;// UInt8::MAX,
            await this.I2CScanInternalAsync(twiInstance, twiAddress, targetId);
        }

        public async Task I2CScanAsync(byte twiInstance, byte[] twiAddress, byte targetId)
        {
            await this.I2CScanInternalAsync(twiInstance, twiAddress, targetId);
        }
        private async Task I2CScanInternalAsync(byte twiInstance, byte[] twiAddress, byte targetId)
        {
            List<byte> commandData = new List<byte>();


            commandData.Add(twiInstance);
            // This has the same layout and the same 128-address cap as the synchronous helper.
            for (var i = 0; i < twiAddress.Length; i++)
            {
                if (i >= 128)
                {
                    break;
                }

                commandData.Add(twiAddress[i]);
            }

            await this._toy.SendApiCommandAsync(31, 96, commandData.ToArray(), targetId);
        }
    }
}
