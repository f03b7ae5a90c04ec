using System;
using System.Collections.Generic;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Async
{
    /// <summary>
    /// Event Arguments for the IOnSensorStreamingDataNotify
    /// </summary>
    public sealed class SensorStreamingDataNotifyEventArgs : EventArgs
    {
        /// <summary>
        /// n Signed 16-bit numbers in Big-Endian format representing a concatenated
        /// list of parameters from the last received set, where n is the number of
        /// requested sensor masks
        /// </summary>
        /// <value>n Signed 16-bit numbers in Big-Endian format representing a
        /// concatenated list of parameters from the last received set, where n is
        /// the number of requested sensor masks</value>
        public Int16[] SensorData { get; private set; }
        /// <summary>
        /// Indicates the status of the command response.
        /// </summary>
        /// <value>The response status.</value>
        public IResponseStatus ResponseStatus { get; private set; }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="SensorStreamingDataNotifyEventArgs"/> class.
        /// <summary>
        /// <param name="responseStatus">Indicates the status of the command response.</param>
        /// <param name="sensorData">n Signed 16-bit numbers in Big-Endian format representing a
        /// concatenated list of parameters from the last received set, where n is
        /// the number of requested sensor masks</param>
        public SensorStreamingDataNotifyEventArgs(IResponseStatus responseStatus, 
            Int16[] sensorData)
        {
            
            SensorData = sensorData;
            
           ResponseStatus = responseStatus;
        }
    }
        /// <summary>
    /// Interface for IOnSensorStreamingDataNotify which user can implement.
    /// </summary>
    public interface IOnSensorStreamingDataNotify
    {
        /// <summary>
        /// Triggered when a SensorStreamingDataNotify response is received.
        /// </summary>
        /// <param name="e">Event arguments that contain the status.</param>
        void OnSensorStreamingDataNotify(SensorStreamingDataNotifyEventArgs e);
    }
    /// <summary>
    /// Decodes notification 0xFF/3 as a run of big-endian signed 16-bit values.
    /// </summary>
    internal sealed class SensorStreamingDataNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;
    
        internal SensorStreamingDataNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0xFF, 3, this);
        }
        
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
    
            // Only a null or empty payload is dropped; the value count is not checked against any
            // sensor mask.
            if (data == null || data.Length == 0) { return; }
            
            int offset = 0; 
            List<byte> data0 = new List<byte>(data);
            List<Int16> sensorData = new List<Int16>();
    
            // At most 255 values are read; anything past that is ignored.
            for (int i = 0; i < 255; i++)
            {
                // dataLength, not data.Length, bounds the loop; an odd length makes GetRange throw
                // on the final single byte.
                if (offset >= dataLength)
                {
                    break;
                }
                // Big-endian pair reversed for BitConverter; bytes 0xFF 0xFE give -2.
                List<byte> data0_0 = data0.GetRange(offset, 2);data0_0.Reverse();
                Int16 sensorValue = System.BitConverter.ToInt16(data0_0.ToArray(), 0);
                offset += 2;
                sensorData.Add(sensorValue);
            }
    
            var e = new SensorStreamingDataNotifyEventArgs(new ResponseStatus(source), 
                sensorData.ToArray());
            (_toy as IOnSensorStreamingDataNotify)?.OnSensorStreamingDataNotify(e);
        }
        
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        
    }
}
