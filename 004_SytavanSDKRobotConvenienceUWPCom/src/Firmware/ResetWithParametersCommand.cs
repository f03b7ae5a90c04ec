/*
 * Sends a one-byte reset strategy to a toy with the id pair 29/28 and relays the acknowledgement.
 * The constructor registers the instance for that pair. Each public overload reaches a private
 * helper that casts the ResetStrategies value to a byte and sends it, to target 255 when no target
 * is given. The reply handler reads no data. It builds a ResponseStatus from the source byte and
 * calls the toy if it implements IOnResetWithParametersResponse.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware
{
    internal sealed class ResetWithParametersCommand :
        IResetWithParametersCommand,
        IResetWithParametersTargetCommand,
            IApiResponseHandler
    {
        private readonly Toy _toy;
        internal ResetWithParametersCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(29, 28, this);
        }
        /// <summary>
        /// The reply payload is not examined; only the source byte matters here.
        /// </summary>
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var apiResponse = new ResetWithParametersResponseEventArgs(new ResponseStatus(source));
            if (this._toy is IOnResetWithParametersResponse toy)
            {
                toy.OnResetWithParametersResponse(apiResponse);
            }
        }
        /// <summary>
        /// Failure reports for this command produce no callback.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source) { }

        public void ResetWithParameters(ResetStrategies resetStrategy)
        {
            byte targetId = 255;// UInt8::MAX,
            this.ResetWithParametersInternal(resetStrategy, targetId);
        }

        public void ResetWithParameters(ResetStrategies resetStrategy, byte targetId)
        {
            this.ResetWithParametersInternal(resetStrategy, targetId);
        }

        private void ResetWithParametersInternal(ResetStrategies resetStrategy, byte targetId)
        {
            List<byte> commandData = new List<byte>();
            // The whole payload is the single byte from the enum cast.
            commandData.Add((byte)resetStrategy);
            this._toy.SendApiCommand(29, 28, commandData.ToArray(), targetId);
        }

        public async Task ResetWithParametersAsync(ResetStrategies resetStrategy)
        {
            byte targetId = 255;// UInt8::MAX,
            await this.ResetWithParametersInternalAsync(resetStrategy, targetId);
        }

        public async Task ResetWithParametersAsync(ResetStrategies resetStrategy, byte targetId)
        {
            await this.ResetWithParametersInternalAsync(resetStrategy, targetId);
        }
        private async Task ResetWithParametersInternalAsync(ResetStrategies resetStrategy, byte targetId)
        {
            List<byte> commandData = new List<byte>();
            // This is the same one-byte payload as the synchronous helper, so both paths send
            // identical data.
            commandData.Add((byte)resetStrategy);
            await this._toy.SendApiCommandAsync(29, 28, commandData.ToArray(), targetId);
        }
    }
}
