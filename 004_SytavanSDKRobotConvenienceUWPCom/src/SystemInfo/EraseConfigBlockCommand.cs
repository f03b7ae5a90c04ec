/*
 * Asks the toy to erase its configuration block and passes the toy's reply back to it. The
 * caller's 32-bit safety number is the only payload, written as four bytes with the most
 * significant byte first on a little-endian host. It goes out under the (17, 46) pair, which the
 * constructor also registers this object to handle. On reply, only the source byte is used: it
 * becomes a ResponseStatus delivered to the toy if the toy implements IOnEraseConfigBlockResponse.
 * Overloads without a target use 0xFF.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    /// <summary>
    /// Erase the device configuration block -- used for "factory reset."
    /// </summary>
    internal sealed class EraseConfigBlockCommand : IEraseConfigBlockCommand, IEraseConfigBlockTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal EraseConfigBlockCommand(Toy toy)
        {
            this._toy = toy;
            // The handler pair must match the send pair, or the erase reply will not be routed
            // here.
            this._toy.RegisterApiResponseHandler(17, 46, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var responseEventArgs = new EraseConfigBlockResponseEventArgs(new ResponseStatus(source));

            if (this._toy is IOnEraseConfigBlockResponse onEraseConfigBlockResponse)
            {
                onEraseConfigBlockResponse.OnEraseConfigBlockResponse(responseEventArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }

        public void EraseConfigBlock(uint magicSafetyNumber)
        {
            var targetId = (byte)0xFF;
            this.EraseConfigBlockInternal(magicSafetyNumber, targetId);
        }

        public void EraseConfigBlock(uint magicSafetyNumber, byte targetId)
        {
            this.EraseConfigBlockInternal(magicSafetyNumber, targetId);
        }

        private void EraseConfigBlockInternal(uint magicSafetyNumber, byte targetId)
        {
            var cmdDataList = new List<byte>();

            // BitConverter returns bytes in host order. Reversing them gives
            // most-significant-first on a little-endian host. Example: 0x11223344 becomes 44 33 22
            // 11, then 11 22 33 44 after the reverse.
            var byteArray = BitConverter.GetBytes(magicSafetyNumber);
            Array.Reverse(byteArray);
            // The payload is always four bytes, whatever the number's value.
            cmdDataList.AddRange(byteArray);

            this._toy.SendApiCommand(17, 46, cmdDataList.ToArray(), targetId);
        }

        public async Task EraseConfigBlockAsync(uint magicSafetyNumber)
        {
            var targetId = (byte)0xFF;
            await this.EraseConfigBlockInternalAsync(magicSafetyNumber, targetId);
        }

        public async Task EraseConfigBlockAsync(uint magicSafetyNumber, byte targetId)
        {
            await this.EraseConfigBlockInternalAsync(magicSafetyNumber, targetId);
        }

        private async Task EraseConfigBlockInternalAsync(uint magicSafetyNumber, byte targetId)
        {
            var cmdDataList = new List<byte>();

            var byteArray = BitConverter.GetBytes(magicSafetyNumber);
            // This repeats the byte order of the sync sender. Both must change together, or the
            // two paths will send different bytes for the same number.
            Array.Reverse(byteArray);
            cmdDataList.AddRange(byteArray);

            await this._toy.SendApiCommandAsync(17, 46, cmdDataList.ToArray(), targetId);
        }
    }
}
