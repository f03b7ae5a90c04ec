using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    /// <summary>
    /// Reads the battery calibration values. The payload is laid out as a 1-byte flag, then a
    /// 4-byte big-endian float for the slope, then a 4-byte big-endian float for the intercept, for
    /// 9 bytes in total.
    /// </summary>
    sealed internal class GetBatteryCalibrationSlopeAndInterceptCommand : IGetBatteryCalibrationSlopeAndInterceptCommand, IGetBatteryCalibrationSlopeAndInterceptTargetCommand, IApiResponseHandler
    {
        /// The Ip/s associated with this command
        private readonly Toy _toy;

        /// <summary>
        /// Gets the slope and intercept parameters for the linear relationship between battery ADC and
        /// voltage (V = slope * ADC + intercept). These parameters are calcuated for that specific
        /// battery when it is performing the calibration test process.
        /// Returns {false, 0 , 0} of the battery fails to calibrate.
        /// </summary>
        ///
        /// <param name="toy"></param>
        internal GetBatteryCalibrationSlopeAndInterceptCommand(Toy toy)
        {
            _toy = toy;
            // The handler is registered under 0x13, 0x24, the same pair the senders use.
            _toy.RegisterApiResponseHandler(0x13, 0x24, this);
        }

        /// Implementation of the standard way of noting a response from the Ip/s
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
            // An empty or null payload is ignored. A payload shorter than 9 bytes would make
            // GetRange throw further down.
            if (data == null || data.Length == 0)
                return;

            List<byte> Data = new List<byte>(data);
            int offset = 0;
            // Any nonzero byte counts as valid, not only 1.
            bool isValid = Data.GetRange(offset, 1)[0] != 0;
            offset += 1;
            List<byte> slopeListBigEndian = Data.GetRange(offset, 4);
            // The bytes are reversed into host order before ToSingle. For example, 3F 80 00 00
            // decodes as 1.0f.
            slopeListBigEndian.Reverse();
            float slope = System.BitConverter.ToSingle(slopeListBigEndian.ToArray(), 0);
            offset = offset + 4;
            // The intercept starts at offset 5, right after the flag and the slope.
            List<byte> interceptListBigEndian = Data.GetRange(offset, 4);
            interceptListBigEndian.Reverse();
            float intercept = System.BitConverter.ToSingle(interceptListBigEndian.ToArray(), 0);
            offset = offset + 4;
            // Slope and intercept are passed on even when isValid is false, so callers need to
            // check the flag before using them.
            var args = new GetBatteryCalibrationSlopeAndInterceptResponseEventArgs(new ResponseStatus(source), isValid, slope, intercept);
            if (_toy is IOnGetBatteryCalibrationSlopeAndInterceptResponse toy)
            {
                toy.OnGetBatteryCalibrationSlopeAndInterceptResponse(args);
            }
        }

        /// Implementation of the standard way of handling failures.
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
            // Failure replies produce no event.
            ;
        }

        /// <summary>
        /// Gets the slope and intercept parameters for the linear relationship between battery ADC and
        /// voltage (V = slope * ADC + intercept). These parameters are calcuated for that specific
        /// battery when it is performing the calibration test process.
        /// Returns {false, 0 , 0} of the battery fails to calibrate.
        /// </summary>
        ///
        /// Returns isValid - Calibration slope and intercept are valid and are known.
        /// Returns slope - Calibration slope
        /// Returns intercept - Calibation intercept
        ///
        public void GetBatteryCalibrationSlopeAndIntercept()
        {
            // 0xFF is the default target.
            byte targetId =  0xFF;
            GetBatteryCalibrationSlopeAndInterceptInternal(targetId);
        }
        /// <summary>
        /// Gets the slope and intercept parameters for the linear relationship between battery ADC and
        /// voltage (V = slope * ADC + intercept). These parameters are calcuated for that specific
        /// battery when it is performing the calibration test process.
        /// Returns {false, 0 , 0} of the battery fails to calibrate.
        /// </summary>
        ///
        /// Returns isValid - Calibration slope and intercept are valid and are known.
        /// Returns slope - Calibration slope
        /// Returns intercept - Calibation intercept
        ///
        public void GetBatteryCalibrationSlopeAndIntercept(byte targetId)
        {
            GetBatteryCalibrationSlopeAndInterceptInternal(targetId);
        }
        private void GetBatteryCalibrationSlopeAndInterceptInternal(byte targetId)
        {
            // The request has no parameters and sends a null payload.
            _toy.SendApiCommand(0x13, 0x24, null, targetId);
        }
        
        /// <summary>
        /// Gets the slope and intercept parameters for the linear relationship between battery ADC and
        /// voltage (V = slope * ADC + intercept). These parameters are calcuated for that specific
        /// battery when it is performing the calibration test process.
        /// Returns {false, 0 , 0} of the battery fails to calibrate.
        /// </summary>
        ///
        public async Task GetBatteryCalibrationSlopeAndInterceptAsync()
        {
            byte targetId =  0xFF;
            await GetBatteryCalibrationSlopeAndInterceptInternalAsync(targetId);
        }
        /// <summary>
        /// Gets the slope and intercept parameters for the linear relationship between battery ADC and
        /// voltage (V = slope * ADC + intercept). These parameters are calcuated for that specific
        /// battery when it is performing the calibration test process.
        /// Returns {false, 0 , 0} of the battery fails to calibrate.
        /// </summary>
        ///
        public async Task GetBatteryCalibrationSlopeAndInterceptAsync(byte targetId)
        {
            await GetBatteryCalibrationSlopeAndInterceptInternalAsync(targetId);
        }
        private async Task GetBatteryCalibrationSlopeAndInterceptInternalAsync(byte targetId)
        {
            await _toy.SendApiCommandAsync(0x13, 0x24, null, targetId);
        }
    }
}
