/*
 * Requests a power record from a toy with command pair 0x00, 0x20 and unpacks it into a
 * GetPowerState response event. The event carries a state, a voltage, a charge count and an awake
 * time. The constructor registers the instance for the pair, so replies to any request overload
 * reach HandleApiReponse. The reply is walked with a running index over a fixed layout: one
 * skipped byte, one state byte, then three 16-bit fields sent high byte first, eight bytes in all.
 */
using System;
using System.Collections.Generic;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Core
{
    internal sealed class GetPowerStateCommand : IGetPowerStateCommand, IGetPowerStateTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal GetPowerStateCommand(Toy toy)
        {
            _toy = toy;

            _toy.RegisterApiResponseHandler(0x00, 0x20, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // Null or empty data is ignored. A non-empty reply shorter than eight bytes makes one
            // of the GetRange calls below throw ArgumentException.
            if (data == null || data.Length == 0) return;

            var trimmedData = new List<byte>(data);
            int dataIndex = 0;

            // Byte 0 is skipped, but the index still moves past it, so the state is read from byte
            // 1.
            dataIndex += 1;     //INFO: recVer is not used as part of public API

            var powerState = (PowerStates) trimmedData.GetRange(dataIndex, 1)[0];
            dataIndex += 1;

            var batteryVoltageArr = trimmedData.GetRange(dataIndex, 2);
            // Each 16-bit field is sent high byte first and reversed for BitConverter. E.g.
            // voltage bytes 0x01 0x90 give 0x0190 = 400.
            batteryVoltageArr.Reverse();
            UInt16 batteryVoltage = BitConverter.ToUInt16(batteryVoltageArr.ToArray(), 0);
            dataIndex += 2;

            var numChargesArr = trimmedData.GetRange(dataIndex, 2);
            numChargesArr.Reverse();
            UInt16 numCharges = BitConverter.ToUInt16(numChargesArr.ToArray(), 0);
            dataIndex += 2;

            var timeAwakeArr = trimmedData.GetRange(dataIndex, 2);
            timeAwakeArr.Reverse();
            UInt16 timeAwake = BitConverter.ToUInt16(timeAwakeArr.ToArray(), 0);
            dataIndex += 2;

            var e = new GetPowerStateResponseEventArgs(new ResponseStatus(source), powerState, batteryVoltage, numCharges, timeAwake);

            (_toy as IOnGetPowerStateResponse)?.OnGetPowerStateResponse(e);
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Do nothing for now
        }

        public void GetPowerState()
        {
            byte targetId = 0xFF;
            GetPowerStateInternal(targetId);
        }

        public void GetPowerState(byte targetId)
        {
            GetPowerStateInternal(targetId);
        }

        private void GetPowerStateInternal(byte targetId)
        {
            _toy.SendApiCommand(0x00, 0x20, null, targetId);
        }

        public async System.Threading.Tasks.Task GetPowerStateAsync()
        {
            byte targetId = 0xFF;
            await GetPowerStateInternalAsync(targetId);
        }

        public async System.Threading.Tasks.Task GetPowerStateAsync(byte targetId)
        {
            await GetPowerStateInternalAsync(targetId);
        }

        private async System.Threading.Tasks.Task GetPowerStateInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x00, 0x20, null, targetId);
        }
    }
}
