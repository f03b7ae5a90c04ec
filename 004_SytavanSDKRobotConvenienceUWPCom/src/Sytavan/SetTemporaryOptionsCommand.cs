/*
 * Packs seven boolean options into a 32-bit flag mask and sends it to a toy as the SytavanBasic /
 * SetTemporaryOptionFlags command, then passes the toy's reply back to it. The constructor
 * registers this object as the toy's handler for that command id. HandleApiReponse wraps the
 * reply's source byte in a ResponseStatus inside SetTemporaryOptionsResponseEventArgs and calls
 * the toy only when the toy implements IOnSetTemporaryOptionsResponse. Four public overloads, sync
 * and async with or without a target, lead into two private builders. The payload is built exactly
 * as in SetPersistentOptionsCommand; only the command id differs.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    internal sealed class SetTemporaryOptionsCommand
         : ISetTemporaryOptionsCommand
         , ISetTemporaryOptionsTargetCommand
         , IApiResponseHandler
    {
        #region Constructors
        internal SetTemporaryOptionsCommand(Toy toy)
        {
            _toy = toy;
            // Replies for SetTemporaryOptionFlags are routed here only after this registration.
            _toy.RegisterApiResponseHandler(DidValues.SytavanBasic, BasicCidValues.SetTemporaryOptionFlags, this);
        }
        #endregion

        #region Response Handlers
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            var e = new SetTemporaryOptionsResponseEventArgs(new ResponseStatus(source));
            // If the toy does not implement IOnSetTemporaryOptionsResponse, the reply is built and
            // dropped.
            if (_toy is IOnSetTemporaryOptionsResponse onSetTemporaryOptionsResponse)
            {
                onSetTemporaryOptionsResponse.OnSetTemporaryOptionsResponse(e);
            }
        }

        /// <summary>
        /// Failures for this command raise no callback on the toy.
        /// </summary>
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Nothing to do here.
        }
        #endregion

        #region ISetTemporaryOptionsCommand Implementation
        public void SetTemporaryOptions(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed)
        {
            // Omitting the target means the command goes to target id 0xFF. The targeted overloads
            // forward the caller's byte unchanged.
            byte targetId = 0xFF;
            SetTemporaryOptionsInternal(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed, targetId);
        }
        #endregion

        #region ISetTemporaryOptionsTargetCommand Implementation
        public void SetTemporaryOptions(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed, byte targetId)
        {
            SetTemporaryOptionsInternal(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed, targetId);
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// All seven parameters are bools in a fixed order shared with the interfaces. Swapping two
        /// arguments would compile and silently set the wrong flags.
        /// </summary>
        private void SetTemporaryOptionsInternal(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed, byte targetId)
        {
            var commandData = new List<byte>();
            // Each true argument ORs its FeatureSettings value into the mask and each false
            // argument ORs 0. With all arguments false the mask is 0, and the payload is four zero
            // bytes.
            uint bits = 0;
            bits |= (disableSleepInCharger) ? (uint)FeatureSettings.DisableSleepInCharger : 0;
            bits |= (enableVectorDrive) ? (uint)FeatureSettings.EnableVectorDrive : 0;
            bits |= (disableSelfLevelInCharger) ? (uint)FeatureSettings.DisableSelfLevelInCharger : 0;
            bits |= (enableTailLightAlwaysOn) ? (uint)FeatureSettings.EnableTailLightAlwaysOn : 0;
            bits |= (enableMotionTimeout) ? (uint)FeatureSettings.EnableMotionTimeout : 0;
            bits |= (enableGyroMaxNotify) ? (uint)FeatureSettings.EnableGyroMaxNotify : 0;
            bits |= (enableFullSpeed) ? (uint)FeatureSettings.EnableFullSpeed : 0;

            // BitConverter returns four host-order bytes. On a little-endian host, reversing them
            // sends the most significant byte first, so a mask of 0x00000102 is sent as 0x00,
            // 0x00, 0x01, 0x02.
            var bitsBytes = BitConverter.GetBytes(bits);
            Array.Reverse(bitsBytes);
            commandData.AddRange(bitsBytes);

            _toy.SendApiCommand(DidValues.SytavanBasic, BasicCidValues.SetTemporaryOptionFlags, commandData.ToArray(), targetId);
        }
        #endregion

        #region ISetTemporaryOptionsCommand Implementation
        public async Task SetTemporaryOptionsAsync(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed)
        {
            byte targetId = 0xFF;
            await SetTemporaryOptionsInternalAsync(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed, targetId);
        }
        #endregion

        #region ISetTemporaryOptionsTargetCommand Implementation
        public async Task SetTemporaryOptionsAsync(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed, byte targetId)
        {
            await SetTemporaryOptionsInternalAsync(disableSleepInCharger, enableVectorDrive, disableSelfLevelInCharger, enableTailLightAlwaysOn, enableMotionTimeout, enableGyroMaxNotify, enableFullSpeed, targetId);
        }
        #endregion

        #region Internal Methods
        private async Task SetTemporaryOptionsInternalAsync(bool disableSleepInCharger, bool enableVectorDrive, bool disableSelfLevelInCharger, bool enableTailLightAlwaysOn, bool enableMotionTimeout, bool enableGyroMaxNotify, bool enableFullSpeed, byte targetId)
        {
            var commandData = new List<byte>();
            // This repeats the sync mask calculation. Adding or changing a flag in only one
            // builder would make the sync and async calls send different masks.
            uint bits = 0;
            bits |= (disableSleepInCharger) ? (uint)FeatureSettings.DisableSleepInCharger : 0;
            bits |= (enableVectorDrive) ? (uint)FeatureSettings.EnableVectorDrive : 0;
            bits |= (disableSelfLevelInCharger) ? (uint)FeatureSettings.DisableSelfLevelInCharger : 0;
            bits |= (enableTailLightAlwaysOn) ? (uint)FeatureSettings.EnableTailLightAlwaysOn : 0;
            bits |= (enableMotionTimeout) ? (uint)FeatureSettings.EnableMotionTimeout : 0;
            bits |= (enableGyroMaxNotify) ? (uint)FeatureSettings.EnableGyroMaxNotify : 0;
            bits |= (enableFullSpeed) ? (uint)FeatureSettings.EnableFullSpeed : 0;

            // The four-byte order matches the sync builder: most significant byte first on a
            // little-endian host.
            var bitsBytes = BitConverter.GetBytes(bits);
            Array.Reverse(bitsBytes);
            commandData.AddRange(bitsBytes);

            // The await ends with the send; the toy's acknowledgement comes back later through
            // HandleApiReponse.
            await _toy.SendApiCommandAsync(DidValues.SytavanBasic, BasicCidValues.SetTemporaryOptionFlags, commandData.ToArray(), targetId);
        }
        #endregion

        #region Instance Properties and Variables
        private readonly Toy _toy;
        #endregion
    }
}
