using System;
using System.Collections.Generic;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Async
{
    /// <summary>
    /// Event Arguments for the IOnCollisionDetectedNotify
    /// </summary>
    public sealed class CollisionDetectedNotifyEventArgs : EventArgs
    {
        /// <summary>
        /// Raw x-axis acceleration after filtering (Signed, 16-bit);
        /// cast as a signed int.(100mg units, over ~/-4g max)
        /// </summary>
        /// <value>Raw x-axis acceleration after filtering (Signed, 16-bit);
        /// cast as a signed int.(100mg units, over ~/-4g max)</value>
        public Int16 AccelerationX { get; private set; }
        /// <summary>
        /// Raw y-axis acceleration after filtering (Signed, 16-bit);
        /// cast as a signed int.(100mg units, over ~/-4g max)
        /// </summary>
        /// <value>Raw y-axis acceleration after filtering (Signed, 16-bit);
        /// cast as a signed int.(100mg units, over ~/-4g max)</value>
        public Int16 AccelerationY { get; private set; }
        /// <summary>
        /// Raw z-axis acceleration after filtering (Signed, 16-bit);
        /// cast as a signed int.(100mg units, over ~/-4g max)
        /// </summary>
        /// <value>Raw z-axis acceleration after filtering (Signed, 16-bit);
        /// cast as a signed int.(100mg units, over ~/-4g max)</value>
        public Int16 AccelerationZ { get; private set; }
        /// <summary>
        /// true if the impact was on the X axis.
        /// </summary>
        /// <value>true if the impact was on the X axis.</value>
        public Boolean XAxis { get; private set; }
        /// <summary>
        /// true if the impact was on the Y axis.
        /// </summary>
        /// <value>true if the impact was on the Y axis.</value>
        public Boolean YAxis { get; private set; }
        /// <summary>
        /// Set to '1' if this is the first impact, '2' if this is the second etc.
        /// Notification may be throttled. If several impacts occur within a certain
        /// time frame, no notification will be sent until that time frame expires.
        /// Occurs in Roll mode only.
        /// </summary>
        /// <value>Set to '1' if this is the first impact, '2' if this is the second
        /// etc. Notification may be throttled. If several impacts occur within a
        /// certain time frame, no notification will be sent until that time frame
        /// expires. Occurs in Roll mode only.</value>
        public Int16 PowerX { get; private set; }
        /// <summary>
        /// Set to '1' if this is the first impact, '2' if this is the second etc.
        /// Notification may be throttled. If several impacts occur within a certain
        /// time frame, no notification will be sent until that time frame expires.
        /// Occurs in Roll mode only.
        /// </summary>
        /// <value>Set to '1' if this is the first impact, '2' if this is the second
        /// etc. Notification may be throttled. If several impacts occur within a
        /// certain time frame, no notification will be sent until that time frame
        /// expires. Occurs in Roll mode only.</value>
        public Int16 PowerY { get; private set; }
        /// <summary>
        /// Current robot movement speed 0-255. Occurs in RollMode only.
        /// </summary>
        /// <value>Current robot movement speed 0-255. Occurs in RollMode only.</value>
        public Byte Speed { get; private set; }
        /// <summary>
        /// RTC time (in ms) that the event occurred.
        /// </summary>
        /// <value>RTC time (in ms) that the event occurred.</value>
        public UInt32 Time { get; private set; }
        /// <summary>
        /// Indicates the status of the command response.
        /// </summary>
        /// <value>The response status.</value>
        public IResponseStatus ResponseStatus { get; private set; }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="CollisionDetectedNotifyEventArgs"/> class.
        /// <summary>
        /// <param name="responseStatus">Indicates the status of the command response.</param>
        /// <param name="accelerationX">Raw x-axis acceleration after filtering (Signed, 16-bit);
        /// cast as a signed int.(100mg units, over ~/-4g max)</param>
        /// <param name="accelerationY">Raw y-axis acceleration after filtering (Signed, 16-bit);
        /// cast as a signed int.(100mg units, over ~/-4g max)</param>
        /// <param name="accelerationZ">Raw z-axis acceleration after filtering (Signed, 16-bit);
        /// cast as a signed int.(100mg units, over ~/-4g max)</param>
        /// <param name="xAxis">true if the impact was on the X axis.</param>
        /// <param name="yAxis">true if the impact was on the Y axis.</param>
        /// <param name="powerX">Set to '1' if this is the first impact, '2' if this is the
        /// second etc. Notification may be throttled. If several impacts occur
        /// within a certain time frame, no notification will be sent until that
        /// time frame expires. Occurs in Roll mode only.</param>
        /// <param name="powerY">Set to '1' if this is the first impact, '2' if this is the
        /// second etc. Notification may be throttled. If several impacts occur
        /// within a certain time frame, no notification will be sent until that
        /// time frame expires. Occurs in Roll mode only.</param>
        /// <param name="speed">Current robot movement speed 0-255. Occurs in RollMode only.</param>
        /// <param name="time">RTC time (in ms) that the event occurred.</param>
        public CollisionDetectedNotifyEventArgs(IResponseStatus responseStatus, 
            Int16 accelerationX, 
            Int16 accelerationY, 
            Int16 accelerationZ, 
            Boolean xAxis, 
            Boolean yAxis, 
            Int16 powerX, 
            Int16 powerY, 
            Byte speed, 
            UInt32 time)
        {
            
            AccelerationX = accelerationX;
            
            AccelerationY = accelerationY;
            
            AccelerationZ = accelerationZ;
            
            XAxis = xAxis;
            
            YAxis = yAxis;
            
            PowerX = powerX;
            
            PowerY = powerY;
            
            Speed = speed;
            
            Time = time;
            
           ResponseStatus = responseStatus;
        }
    }
        /// <summary>
    /// Interface for IOnCollisionDetectedNotify which user can implement.
    /// </summary>
    public interface IOnCollisionDetectedNotify
    {
        /// <summary>
        /// Triggered when a CollisionDetectedNotify response is received.
        /// </summary>
        /// <param name="e">Event arguments that contain the status.</param>
        void OnCollisionDetectedNotify(CollisionDetectedNotifyEventArgs e);
    }
    /// <summary>
    /// Decodes collision notification 0xFF/7 into a fixed 16-byte layout.
    /// </summary>
    internal sealed class CollisionDetectedNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;
    
        internal CollisionDetectedNotifyCommand(Toy toy)
        {
            _toy = toy;
            // Registered under the notification device 0xFF with command 7.
            _toy.RegisterApiResponseHandler(0xFF, 7, this);
        }
        
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
    
            // Only null or empty payloads are rejected; a payload shorter than 16 bytes makes a
            // later GetRange throw.
            if (data == null || data.Length == 0) { return; }
            
            int offset = 0; 
            // Fields arrive big-endian; reversing before BitConverter assumes a little-endian
            // host. Bytes 0x01 0x2C give 300.
            List<byte> data0 = (new List<byte>(data)).GetRange(offset, 2);data0.Reverse();
            Int16 accelerationX = System.BitConverter.ToInt16(data0.ToArray(), 0);
            offset += 2;
            List<byte> data1 = (new List<byte>(data)).GetRange(offset, 2);data1.Reverse();
            Int16 accelerationY = System.BitConverter.ToInt16(data1.ToArray(), 0);
            offset += 2;
            List<byte> data2 = (new List<byte>(data)).GetRange(offset, 2);data2.Reverse();
            Int16 accelerationZ = System.BitConverter.ToInt16(data2.ToArray(), 0);
            offset += 2;
            // Byte 6 is a bit field: bit 0 sets XAxis and bit 1 sets YAxis; the other bits are not
            // read.
            List<byte> data3 = (new List<byte>(data)).GetRange(offset, 1);
            Byte axisFlags = data3[0];
            Boolean xAxis = (axisFlags & (0x01 << 0)) > 0;
            Boolean yAxis = (axisFlags & (0x01 << 1)) > 0;
            offset += 1;
            // PowerX and PowerY are big-endian signed 16-bit values at offsets 7 and 9.
            List<byte> data5 = (new List<byte>(data)).GetRange(offset, 2);data5.Reverse();
            Int16 powerX = System.BitConverter.ToInt16(data5.ToArray(), 0);
            offset += 2;
            List<byte> data6 = (new List<byte>(data)).GetRange(offset, 2);data6.Reverse();
            Int16 powerY = System.BitConverter.ToInt16(data6.ToArray(), 0);
            offset += 2;
            // Speed is the single byte at offset 11.
            List<byte> data7 = (new List<byte>(data)).GetRange(offset, 1);
            Byte speed = data7[0];
            offset += 1;
            // Time is a big-endian unsigned 32-bit value at offsets 12 to 15; bytes 00 00 03 E8
            // give 1000.
            List<byte> data8 = (new List<byte>(data)).GetRange(offset, 4);data8.Reverse();
            UInt32 time = System.BitConverter.ToUInt32(data8.ToArray(), 0);
            // Offset ends at 16, the payload size this decoder needs; any trailing bytes are
            // ignored.
            offset += 4;
    
            var e = new CollisionDetectedNotifyEventArgs(new ResponseStatus(source), 
                accelerationX, 
                accelerationY, 
                accelerationZ, 
                xAxis, 
                yAxis, 
                powerX, 
                powerY, 
                speed, 
                time);
            (_toy as IOnCollisionDetectedNotify)?.OnCollisionDetectedNotify(e);
        }
        
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        
    }
}
