/*
 * Writes a battery calibration to the robot as a slope (volts per ADC bit) and an intercept
 * (voltage offset). Both floats are serialized big-endian into an eight-byte 19/35 request. The
 * constructor registers for the matching 0x13/0x23 reply, but the class reads nothing from it, so
 * the Toy receives only a response status. The sync and async helpers repeat the same
 * serialization code, which must stay identical.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    internal sealed class SetBatteryCalibrationSlopeAndInterceptCommand : ISetBatteryCalibrationSlopeAndInterceptCommand, ISetBatteryCalibrationSlopeAndInterceptTargetCommand, IApiResponseHandler
    {
        private readonly Toy _toy;

        internal SetBatteryCalibrationSlopeAndInterceptCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0x13, 0x23, this);
        }

        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // The reply data is not read, so even a null or empty payload produces an event built
            // from source alone.
            var tempArgs = new SetBatteryCalibrationSlopeAndInterceptResponseEventArgs(new ResponseStatus(source));
            // The event is raised only when the Toy implements
            // IOnSetBatteryCalibrationSlopeAndInterceptResponse.
            if(_toy is IOnSetBatteryCalibrationSlopeAndInterceptResponse calledEvent)
            {
                calledEvent.OnSetBatteryCalibrationSlopeAndInterceptResponse(tempArgs);
            }
        }

        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            
        }

        public void SetBatteryCalibrationSlopeAndIntercept(float voltsPerAdcBit, float voltageOffset)
        {
            const byte targetId = 0xFF;
            SetBatteryCalibrationSlopeAndInterceptInternal(voltsPerAdcBit, voltageOffset, targetId);
        }

        public void SetBatteryCalibrationSlopeAndIntercept(float voltsPerAdcBit, float voltageOffset, byte targetId)
        {
            SetBatteryCalibrationSlopeAndInterceptInternal(voltsPerAdcBit, voltageOffset, targetId);
        }

        private void SetBatteryCalibrationSlopeAndInterceptInternal(float voltsPerAdcBit, float voltageOffset, byte targetId)  
        {
            var data = new List<byte>();
            // BitConverter returns host byte order. On a little-endian host, the reverse makes it
            // big-endian. For example, 2.0 goes from 00 00 00 40 to 40 00 00 00.
            var dataVoltsPerAdcBit = BitConverter.GetBytes(voltsPerAdcBit);
            Array.Reverse(dataVoltsPerAdcBit);
            // Order matters: the slope fills bytes 0–3 and the offset fills bytes 4–7. For
            // example, a slope of 2.0 and an offset of 0.5 give 40 00 00 00 3F 00 00 00.
            data.AddRange(dataVoltsPerAdcBit);
            var dataVoltageOffset = BitConverter.GetBytes(voltageOffset);
            Array.Reverse(dataVoltageOffset);
            data.AddRange(dataVoltageOffset);
            _toy.SendApiCommand(19, 35, data.ToArray(), targetId);
        }
        
        public async Task SetBatteryCalibrationSlopeAndInterceptAsync(float voltsPerAdcBit, float voltageOffset)
        {
            const byte targetId = 0xFF;
            await SetBatteryCalibrationSlopeAndInterceptInternalAsync(voltsPerAdcBit, voltageOffset, targetId);
        }
        
        public async Task SetBatteryCalibrationSlopeAndInterceptAsync(float voltsPerAdcBit, float voltageOffset, byte targetId)
        {
            await SetBatteryCalibrationSlopeAndInterceptInternalAsync(voltsPerAdcBit, voltageOffset, targetId);
        }
        
        private async Task SetBatteryCalibrationSlopeAndInterceptInternalAsync(float voltsPerAdcBit, float voltageOffset, byte targetId)
        {
            var data = new List<byte>();
            // This must match the sync helper byte for byte, including the slope-then-offset
            // order.
            var dataVoltsPerAdcBit = BitConverter.GetBytes(voltsPerAdcBit);
            Array.Reverse(dataVoltsPerAdcBit);
            data.AddRange(dataVoltsPerAdcBit);
            var dataVoltageOffset = BitConverter.GetBytes(voltageOffset);
            Array.Reverse(dataVoltageOffset);
            data.AddRange(dataVoltageOffset);
            await _toy.SendApiCommandAsync(19, 35, data.ToArray(), targetId);
        }
    }
}
