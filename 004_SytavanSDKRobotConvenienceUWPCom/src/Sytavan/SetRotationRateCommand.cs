/*
 * Sends a one-byte rotation rate (SytavanBasic / SetRotationRate) to a toy and relays the toy's
 * reply. The constructor registers this object as the handler for that command id on the toy.
 * HandleApiReponse builds SetRotationRateResponseEventArgs from the reply's source byte and calls
 * the toy only if the toy implements IOnSetRotationRateResponse. The sync and async overloads,
 * with or without a target, lead into two private builders.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    internal sealed class SetRotationRateCommand
         : ISetRotationRateCommand
         , ISetRotationRateTargetCommand
         , IApiResponseHandler
    {
        #region Constructors
        internal SetRotationRateCommand(Toy toy)
        {
            _toy = toy;
            // Replies for SetRotationRate reach this object only once this registration has been
            // made.
            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, BasicCidValues.SetRotationRate, this);
        }
        #endregion

        #region Response Handlers
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var e = new SetRotationRateResponseEventArgs(new ResponseStatus(source));
            // If the toy lacks IOnSetRotationRateResponse, the reply produces no callback.
            if (_toy is IOnSetRotationRateResponse onSetRotationRateResponse)
            {
                onSetRotationRateResponse.OnSetRotationRateResponse(e);
            }
        }

        /// <summary>
        /// A failure of this command is not reported to the toy from here.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here.
        }
        #endregion

        #region ISetRotationRateCommand Implementation
        public void SetRotationRate(byte rotationRate)
        {
            // Calls that give no target send to target id 0xFF.
            byte targetId = 0xFF;
            SetRotationRateInternal(rotationRate, targetId);
        }
        #endregion

        #region ISetRotationRateTargetCommand Implementation
        public void SetRotationRate(byte rotationRate, byte targetId)
        {
            SetRotationRateInternal(rotationRate, targetId);
        }
        #endregion

        #region Internal Methods
        private void SetRotationRateInternal(byte rotationRate, byte targetId)
        {
            var commandData = new List<byte>();

            // The payload is exactly one byte, the rate passed through unchanged, so 0 through 255
            // are all sent as given with no range check or scaling.
            commandData.Add(rotationRate);

            _toy.SendApiCommand(DidValues.SytavanBasic, BasicCidValues.SetRotationRate, commandData.ToArray(), targetId);
        }
        #endregion

        #region ISetRotationRateCommand Implementation
        public async Task SetRotationRateAsync(byte rotationRate)
        {
            byte targetId = 0xFF;
            await SetRotationRateInternalAsync(rotationRate, targetId);
        }
        #endregion

        #region ISetRotationRateTargetCommand Implementation
        public async Task SetRotationRateAsync(byte rotationRate, byte targetId)
        {
            await SetRotationRateInternalAsync(rotationRate, targetId);
        }
        #endregion

        #region Internal Methods
        private async Task SetRotationRateInternalAsync(byte rotationRate, byte targetId)
        {
            // This matches the sync builder byte for byte, so both paths must change together.
            var commandData = new List<byte>();

            commandData.Add(rotationRate);

            // Awaiting covers the send only; the reply arrives through HandleApiReponse.
            await _toy.SendApiCommandAsync(DidValues.SytavanBasic, BasicCidValues.SetRotationRate, commandData.ToArray(), targetId);
        }
        #endregion

        #region Instance Properties and Variables
        private readonly Toy _toy;
        #endregion
    }
}
