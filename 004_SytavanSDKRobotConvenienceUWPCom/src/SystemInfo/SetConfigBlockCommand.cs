/*
 * Builds and sends the set-config-block command and turns its reply into a
 * SetConfigBlockResponseEventArgs. The constructor registers the instance with the toy under the
 * same two values (17, 45) that the send methods use. Replies arrive through HandleApiReponse,
 * which forwards them to the toy only if the toy implements IOnSetConfigBlockResponse. The public
 * overloads differ only in whether the caller supplies a target id (otherwise 255) and whether the
 * send is awaited.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    internal sealed class SetConfigBlockCommand : ISetConfigBlockCommand, ISetConfigBlockTargetCommand, IApiResponseHandler
    {
        private readonly Toys.Toy _toy;

        internal SetConfigBlockCommand(Toys.Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(17, 45, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply's data and length are not read; only the source byte goes into the status.
            var eventArgs = new SetConfigBlockResponseEventArgs(new global::Sytavan.SDK.Robot.Convenience.UWP.API.ResponseStatus(source));

            // If the toy does not implement the callback interface, the reply produces no event.
            if (_toy is IOnSetConfigBlockResponse response)
            {
                response.OnSetConfigBlockResponse(eventArgs);
            }
        }

        void global::Sytavan.SDK.Robot.Convenience.UWP.API.IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {

        }

        public void SetConfigBlock(uint metaDataVersion, uint configBlockVersion, byte[] applicationData)
        {
            byte targetId = 255;

            this.SetConfigBlockInternal(metaDataVersion, configBlockVersion, applicationData, targetId);
        }

        public void SetConfigBlock(uint metaDataVersion, uint configBlockVersion, byte[] applicationData, byte targetId)
        {
            this.SetConfigBlockInternal(metaDataVersion, configBlockVersion, applicationData, targetId);
        }

        /// <summary>
        /// The payload layout is 4 bytes of meta-data version, then 4 bytes of config-block
        /// version, then up to 255 application bytes. A null applicationData throws when its Length
        /// is read. The async builder repeats this layout, so any layout change must be made in
        /// both.
        /// </summary>
        private void SetConfigBlockInternal(uint metaDataVersion, uint configBlockVersion, byte[] applicationData, byte targetId)
        {
            var values = new List<byte>();

            byte[] metaDataVersionBytes = BitConverter.GetBytes(metaDataVersion);
            // BitConverter follows host byte order, and reversing puts the most significant byte
            // first on little-endian hosts: 0x01020304 comes out as 04 03 02 01 and is sent as 01
            // 02 03 04.
            Array.Reverse(metaDataVersionBytes);
            values.AddRange(metaDataVersionBytes);

            byte[] configBlockVersionBytes = BitConverter.GetBytes(configBlockVersion);
            Array.Reverse(configBlockVersionBytes);
            values.AddRange(configBlockVersionBytes);

            // The copy is capped at 255 bytes. A 300-byte array sends only its first 255, giving a
            // 263-byte payload; a 10-byte array gives 18.
            for (int i = 0; i < applicationData.Length && i < 255; i++)
            {
                values.Add(applicationData[i]);
            }

            this._toy.SendApiCommand(17, 45, values.ToArray(), targetId);
        }

        public async Task SetConfigBlockAsync(uint metaDataVersion, uint configBlockVersion, byte[] applicationData)
        {
            byte targetId = 255;

            await this.SetConfigBlockInternalAsync(metaDataVersion, configBlockVersion, applicationData, targetId);
        }

        public async Task SetConfigBlockAsync(uint metaDataVersion, uint configBlockVersion, byte[] applicationData, byte targetId)
        {
            await this.SetConfigBlockInternalAsync(metaDataVersion, configBlockVersion, applicationData, targetId);
        }

        private async Task SetConfigBlockInternalAsync(uint metaDataVersion, uint configBlockVersion, byte[] applicationData, byte targetId)
        {
            var values = new List<byte>();

            byte[] metaDataVersionBytes = BitConverter.GetBytes(metaDataVersion);
            Array.Reverse(metaDataVersionBytes);
            values.AddRange(metaDataVersionBytes);

            byte[] configBlockVersionBytes = BitConverter.GetBytes(configBlockVersion);
            Array.Reverse(configBlockVersionBytes);
            values.AddRange(configBlockVersionBytes);

            for (int i = 0; i < applicationData.Length && i < 255; i++)
            {
                values.Add(applicationData[i]);
            }

            await this._toy.SendApiCommandAsync(17, 45, values.ToArray(), targetId);
        }
    }
}
