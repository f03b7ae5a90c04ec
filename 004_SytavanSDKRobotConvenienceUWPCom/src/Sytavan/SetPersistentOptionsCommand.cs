/*
 * Packs seven boolean options into a 32-bit flag mask and sends it to a toy as the SytavanBasic /
 * SetOptionFlags command, then passes the toy's acknowledgement back to it. The constructor
 * registers this object with the toy as the handler for that command id. HandleApiReponse turns
 * the reply's source byte into a ResponseStatus inside SetPersistentOptionsResponseEventArgs and
 * calls the toy only when the toy implements IOnSetPersistentOptionsResponse. Four public
 * overloads (sync and async, with or without a target) lead into two private builders. Both
 * builders compute the mask and its byte layout identically and must be kept in step.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    internal sealed class SetPersistentOptionsCommand
         : ISetPersistentOptionsCommand
        , ISetPersistentOptionsTargetCommand
        , IApiResponseHandler
    {
        #region Constructors
        internal SetPersistentOptionsCommand(Toy toy)
        {
            _toy = toy;
            // Replies for SetOptionFlags reach this object only after this registration.
            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, BasicCidValues.SetOptionFlags, this);
        }
        #endregion

        #region Response Handlers
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var e = new SetPersistentOptionsResponseEventArgs(new ResponseStatus(source));
            // Without IOnSetPersistentOptionsResponse on the toy, the reply is built and
            // discarded.
            if (_toy is IOnSetPersistentOptionsResponse onSetPersistentOptionsResponse)
            {
                onSetPersistentOptionsResponse.OnSetPersistentOptionsResponse(e);
            }
        }

        /// <summary>
        /// Failed option writes produce no callback on the toy.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here.
        }
        #endregion

        #region ISetPersistentOptionsCommand Implementation
        public void SetPersistentOptions(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed)
        {
            // The untargeted overloads send to target 0xFF. The targeted overloads pass the
            // caller's target through.
            byte targetId = 0xFF;
            SetPersistentOptionsInternal(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed, targetId);
        }
        #endregion

        #region ISetPersistentOptionsTargetCommand Implementation
        public void SetPersistentOptions(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed, byte targetId)
        {
            SetPersistentOptionsInternal(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed, targetId);
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// The argument order must match the interface declarations, since all seven parameters are
        /// bools and a swap would still compile while setting the wrong flag.
        /// </summary>
        private void SetPersistentOptionsInternal(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed, byte targetId)
        {
            var commandData = new List<byte>();
            // Each true argument ORs its FeatureSettings value into the mask, and each false
            // argument ORs 0. So all-false yields 0, and repeating a call with the same arguments
            // yields the same mask.
            uint bits = 0;
            bits |= (disableSleepInCharger) ? (uint)FeatureSettings.DisableSleepInCharger : 0;
            bits |= (enableVectorDrive) ? (uint)FeatureSettings.EnableVectorDrive : 0;
            bits |= (disableSelfLevelInCharger) ? (uint)FeatureSettings.DisableSelfLevelInCharger : 0;
            bits |= (enableTailLightAlwaysOn) ? (uint)FeatureSettings.EnableTailLightAlwaysOn : 0;
            bits |= (enableMotionTimeout) ? (uint)FeatureSettings.EnableMotionTimeout : 0;
            bits |= (enableGyroMaxNotify) ? (uint)FeatureSettings.EnableGyroMaxNotify : 0;
            bits |= (enableFullSpeed) ? (uint)FeatureSettings.EnableFullSpeed : 0;

            // The uint gives four host-order bytes. On a little-endian host the reversal sends the
            // most significant byte first, so a mask of 0x00000102 is sent as 0x00, 0x00, 0x01,
            // 0x02. The payload is always four bytes, even when only low flags are set.
            var bitsBytes = BitConverter.GetBytes(bits);
            Array.Reverse(bitsBytes);
            commandData.AddRange(bitsBytes);

            _toy.SendApiCommand(DidValues.SytavanBasic, BasicCidValues.SetOptionFlags, commandData.ToArray(), targetId);
        }
        #endregion

        #region ISetPersistentOptionsCommand Implementation
        public async Task SetPersistentOptionsAsync(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed)
        {
            byte targetId = 0xFF;
            await SetPersistentOptionsInternalAsync(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed, targetId);
        }
        #endregion

        #region ISetPersistentOptionsTargetCommand Implementation
        public async Task SetPersistentOptionsAsync(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed, byte targetId)
        {
            await SetPersistentOptionsInternalAsync(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed, targetId);
        }
        #endregion

        #region Internal Methods
        private async Task SetPersistentOptionsInternalAsync(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed, byte targetId)
        {
            var commandData = new List<byte>();
            // This is the same mask calculation as the sync builder. A flag added to one builder
            // but not the other would make the sync and async calls send different masks.
            uint bits = 0;
            bits |= (disableSleepInCharger) ? (uint)FeatureSettings.DisableSleepInCharger : 0;
            bits |= (enableVectorDrive) ? (uint)FeatureSettings.EnableVectorDrive : 0;
            bits |= (disableSelfLevelInCharger) ? (uint)FeatureSettings.DisableSelfLevelInCharger : 0;
            bits |= (enableTailLightAlwaysOn) ? (uint)FeatureSettings.EnableTailLightAlwaysOn : 0;
            bits |= (enableMotionTimeout) ? (uint)FeatureSettings.EnableMotionTimeout : 0;
            bits |= (enableGyroMaxNotify) ? (uint)FeatureSettings.EnableGyroMaxNotify : 0;
            bits |= (enableFullSpeed) ? (uint)FeatureSettings.EnableFullSpeed : 0;

            // The byte order matches the sync path: four bytes, with the most significant first on
            // a little-endian host.
            var bitsBytes = BitConverter.GetBytes(bits);
            Array.Reverse(bitsBytes);
            commandData.AddRange(bitsBytes);

            // The await ends when the send finishes; the acknowledgement is delivered separately
            // via HandleApiReponse.
            await _toy.SendApiCommandAsync(DidValues.SytavanBasic, BasicCidValues.SetOptionFlags, commandData.ToArray(), targetId);
        }
        #endregion

        #region Instance Properties and Variables
        private readonly Toy _toy;
        #endregion
    }
}
