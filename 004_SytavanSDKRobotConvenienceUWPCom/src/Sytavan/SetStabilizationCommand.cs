/*
 * Turns stabilization on or off on a toy with the SytavanBasic / SetStabilization command and
 * relays the toy's reply. The constructor registers this object as the toy's handler for that
 * command id. HandleApiReponse converts the reply's source byte into a ResponseStatus and calls
 * the toy when the toy implements IOnSetStabilizationResponse. The sync and async overloads, each
 * with an optional target, lead into two private builders that send a single flag byte.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    internal sealed class SetStabilizationCommand
         : ISetStabilizationCommand
         , ISetStabilizationTargetCommand
         , IApiResponseHandler
    {
        #region Constructors
        internal SetStabilizationCommand(Toy toy)
        {
            _toy = toy;
            // Until this registration, SetStabilization replies are not routed to this object.
            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, BasicCidValues.SetStabilization, this);
        }
        #endregion

        #region Response Handlers
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var e = new SetStabilizationResponseEventArgs(new ResponseStatus(source));
            // Toys without IOnSetStabilizationResponse receive no callback for the reply.
            if (_toy is IOnSetStabilizationResponse onSetStabilizationResponse)
            {
                onSetStabilizationResponse.OnSetStabilizationResponse(e);
            }
        }

        /// <summary>
        /// Failed stabilization commands raise no callback on the toy.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here.
        }
        #endregion

        #region ISetStabilizationCommand Implementation
        public void SetStabilization(bool isEnabled)
        {
            // The untargeted overloads use 0xFF as the target id.
            byte targetId = 0xFF;
            SetStabilizationInternal(isEnabled, targetId);
        }
        #endregion

        #region ISetStabilizationTargetCommand Implementation
        public void SetStabilization(bool isEnabled, byte targetId)
        {
            SetStabilizationInternal(isEnabled, targetId);
        }
        #endregion

        #region Internal Methods
        private void SetStabilizationInternal(bool isEnabled, byte targetId)
        {
            var commandData = new List<byte>();

            // The bool is sent as a single byte, 0x01 for true and 0x00 for false. No other value
            // can be produced.
            commandData.Add((byte)((isEnabled) ? 0x01 : 0x00));

            _toy.SendApiCommand(DidValues.SytavanBasic, BasicCidValues.SetStabilization, commandData.ToArray(), targetId);
        }
        #endregion

        #region ISetStabilizationCommand Implementation
        public async Task SetStabilizationAsync(bool isEnabled)
        {
            byte targetId = 0xFF;
            await SetStabilizationInternalAsync(isEnabled, targetId);
        }
        #endregion

        #region ISetStabilizationTargetCommand Implementation
        public async Task SetStabilizationAsync(bool isEnabled, byte targetId)
        {
            await SetStabilizationInternalAsync(isEnabled, targetId);
        }
        #endregion

        #region Internal Methods
        private async Task SetStabilizationInternalAsync(bool isEnabled, byte targetId)
        {
            var commandData = new List<byte>();

            // The encoding is identical to the sync path and must stay so.
            commandData.Add((byte)((isEnabled) ? 0x01 : 0x00));

            // The await completes with the send, not with the toy's acknowledgement.
            await _toy.SendApiCommandAsync(DidValues.SytavanBasic, BasicCidValues.SetStabilization, commandData.ToArray(), targetId);
        }
        #endregion

        #region Instance Properties and Variables
        private readonly Toy _toy;
        #endregion
    }
}
