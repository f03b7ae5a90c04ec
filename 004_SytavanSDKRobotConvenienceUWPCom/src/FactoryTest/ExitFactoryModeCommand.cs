/*
 * Sends a request to a toy with id pair 31/21 and no payload, then forwards the acknowledgement.
 * The constructor registers the instance as handler for that pair. Each public overload ends in a
 * private helper that calls the Toy's synchronous or awaited send. The reply handler ignores the
 * data and builds a ResponseStatus from the source byte alone.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    internal sealed class ExitFactoryModeCommand :
        IExitFactoryModeCommand,
        IExitFactoryModeTargetCommand,
            IApiResponseHandler
    {
        private readonly Toy _toy;
        internal ExitFactoryModeCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(31, 21, this);
        }
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var apiResponse = new ExitFactoryModeResponseEventArgs(new ResponseStatus(source));
            // The callback fires only if the Toy instance implements IOnExitFactoryModeResponse.
            if (this._toy is IOnExitFactoryModeResponse toy)
            {
                toy.OnExitFactoryModeResponse(apiResponse);
            }
        }
        /// <summary>
        /// Failure reports for this command produce no callback.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source) { }

        public void ExitFactoryMode()
        {
            byte targetId = 255;// UInt8::MAX,
            this.ExitFactoryModeInternal(targetId);
        }

        public void ExitFactoryMode(byte targetId)
        {
            this.ExitFactoryModeInternal(targetId);
        }

        private void ExitFactoryModeInternal(byte targetId)
        {
            // A null payload means the command goes out with no data bytes.
            this._toy.SendApiCommand(31, 21, null, targetId);
        }

        public async Task ExitFactoryModeAsync()
        {
            byte targetId = 255;// UInt8::MAX,
            await this.ExitFactoryModeInternalAsync(targetId);
        }

        public async Task ExitFactoryModeAsync(byte targetId)
        {
            await this.ExitFactoryModeInternalAsync(targetId);
        }
        private async Task ExitFactoryModeInternalAsync(byte targetId)
        {
            // This mirrors the synchronous helper, also with a null payload.
            await this._toy.SendApiCommandAsync(31, 21, null, targetId);
        }
    }
}
