/*
 * Sends a one-byte on/off request to a toy and passes the acknowledgement on to the toy's own
 * callback. The constructor registers this instance as the response handler for the id pair 31/49,
 * and both the synchronous and the awaited send helpers use that same pair. Each public overload
 * either fixes the target at 255 or takes one from the caller, and then calls a private helper
 * that builds the payload. No data is decoded from the reply; only the source byte becomes a
 * ResponseStatus.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal sealed class EnableExtendedLifeTestCommand :
        IEnableExtendedLifeTestCommand,
        IEnableExtendedLifeTestTargetCommand,
            IApiResponseHandler
    {
        private readonly Toy _toy;
        internal EnableExtendedLifeTestCommand(Toy toy)
        {
            _toy = toy;
            // Registration runs inside the constructor, so it is done before any send method on
            // this instance can be called.
            _toy.RegisterApiResponseHandler(31, 49, this);
        }
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var apiResponse = new EnableExtendedLifeTestResponseEventArgs(new ResponseStatus(source));
            // The callback fires only when the Toy instance also implements
            // IOnEnableExtendedLifeTestResponse; otherwise the reply is dropped without notice.
            if (this._toy is IOnEnableExtendedLifeTestResponse toy)
            {
                toy.OnEnableExtendedLifeTestResponse(apiResponse);
            }
        }
        /// <summary>
        /// Failure reports for this command produce no callback.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source) { }

        public void EnableExtendedLifeTest(Boolean isEnabled)
        {
            byte targetId = 255;// UInt8::MAX,
            this.EnableExtendedLifeTestInternal(isEnabled, targetId);
        }

        public void EnableExtendedLifeTest(Boolean isEnabled, byte targetId)
        {
            this.EnableExtendedLifeTestInternal(isEnabled, targetId);
        }

        private void EnableExtendedLifeTestInternal(Boolean isEnabled, byte targetId)
        {
            List<byte> commandData = new List<byte>();

            // The payload is exactly one byte: true is sent as 1 and false as 0.
            commandData.Add((byte)(isEnabled ? 1 : 0));

            // The ids here match those registered in the constructor.
            this._toy.SendApiCommand(31, 49, commandData.ToArray(), targetId);
        }

        public async Task EnableExtendedLifeTestAsync(Boolean isEnabled)
        {
            byte targetId = 255;// UInt8::MAX,
            await this.EnableExtendedLifeTestInternalAsync(isEnabled, targetId);
        }

        public async Task EnableExtendedLifeTestAsync(Boolean isEnabled, byte targetId)
        {
            await this.EnableExtendedLifeTestInternalAsync(isEnabled, targetId);
        }
        private async Task EnableExtendedLifeTestInternalAsync(Boolean isEnabled, byte targetId)
        {
            List<byte> commandData = new List<byte>();

            commandData.Add((byte)(isEnabled ? 1 : 0));

            // This builds the same one-byte payload as the synchronous helper, so both call paths
            // put identical bytes on the wire.
            await this._toy.SendApiCommandAsync(31, 49, commandData.ToArray(), targetId);
        }
    }
}
