/*
 * Sends a four-byte security response to a toy and relays the acknowledgement. The constructor
 * registers the instance for the id pair 31/20, and both send paths reuse that pair. Each public
 * overload calls a private helper that serialises the UInt32 and hands it to the Toy. The
 * overloads without a target use 255. The reply handler wraps only the source byte in a
 * ResponseStatus and passes it on when the toy implements IOnEnterFactoryModeResponse.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal sealed class EnterFactoryModeCommand :
        IEnterFactoryModeCommand,
        IEnterFactoryModeTargetCommand,
            IApiResponseHandler
    {
        private readonly Toy _toy;
        internal EnterFactoryModeCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(31, 20, this);
        }
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var apiResponse = new EnterFactoryModeResponseEventArgs(new ResponseStatus(source));
            if (this._toy is IOnEnterFactoryModeResponse toy)
            {
                toy.OnEnterFactoryModeResponse(apiResponse);
            }
        }
        /// <summary>
        /// Failure reports for this command produce no callback.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source) { }

        public void EnterFactoryMode(UInt32 securityResponse)
        {
            byte targetId = 255;// UInt8::MAX,
            this.EnterFactoryModeInternal(securityResponse, targetId);
        }

        public void EnterFactoryMode(UInt32 securityResponse, byte targetId)
        {
            this.EnterFactoryModeInternal(securityResponse, targetId);
        }

        private void EnterFactoryModeInternal(UInt32 securityResponse, byte targetId)
        {
            List<byte> commandData = new List<byte>();
            // GetBytes returns the bytes in host order; on a little-endian host 0x0A0B0C0D yields
            // 0D 0C 0B 0A.
            byte[] securityResponseBytes = BitConverter.GetBytes(securityResponse);
            // Reversing those bytes puts the most significant byte first on a little-endian host,
            // so the example is sent as 0A 0B 0C 0D.
            Array.Reverse(securityResponseBytes);
            commandData.AddRange(securityResponseBytes);

            this._toy.SendApiCommand(31, 20, commandData.ToArray(), targetId);
        }

        public async Task EnterFactoryModeAsync(UInt32 securityResponse)
        {
            byte targetId = 255;// UInt8::MAX,
            await this.EnterFactoryModeInternalAsync(securityResponse, targetId);
        }

        public async Task EnterFactoryModeAsync(UInt32 securityResponse, byte targetId)
        {
            await this.EnterFactoryModeInternalAsync(securityResponse, targetId);
        }
        private async Task EnterFactoryModeInternalAsync(UInt32 securityResponse, byte targetId)
        {
            List<byte> commandData = new List<byte>();
            // The byte order matches the synchronous helper, so either path sends the same four
            // bytes for the same value.
            byte[] securityResponseBytes = BitConverter.GetBytes(securityResponse);
            Array.Reverse(securityResponseBytes);
            commandData.AddRange(securityResponseBytes);

            await this._toy.SendApiCommandAsync(31, 20, commandData.ToArray(), targetId);
        }
    }
}
