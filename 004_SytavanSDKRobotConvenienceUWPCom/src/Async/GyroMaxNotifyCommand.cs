using System;
using System.Collections.Generic;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Async
{
    /// <summary>
    /// Event Arguments for the IOnGyroMaxNotify
    /// </summary>
    public sealed class GyroMaxNotifyEventArgs : EventArgs
    {
        /// <summary>
        /// 8-bit array of flags that cover maximum/minimum amounts in both
        /// positive and negative directions. Each bit represents to a flag and
        /// each flag remains high until the robot is put to sleep. Each flag
        /// occurs only once per awake. This command does not register pitch axis
        /// yaw overflow. Flags are: 1st bit high - Triggered by a 1000 degrees per
        /// second max on the positive x axis. 2nd bit high - Triggered by a 1000
        /// degrees per second max on the negative x axis. 3rd bit high - Triggered
        /// by a 1000 degrees per second max on the positive y axis. 4th bit high -
        /// Triggered by a 1000 degrees per second max on the negative y axis. 5th
        /// bit high - Triggered by a 2000 degrees per second max on the positive z
        /// axis. 6th bit high - Triggered by a 2000 degrees per second max on the
        /// negative z axis.
        /// </summary>
        /// <value>8-bit array of flags that cover maximum/minimum amounts in both
        /// positive and negative directions. Each bit represents to a flag and
        /// each flag remains high until the robot is put to sleep. Each flag
        /// occurs only once per awake. This command does not register pitch axis
        /// yaw overflow. Flags are: 1st bit high - Triggered by a 1000 degrees per
        /// second max on the positive x axis. 2nd bit high - Triggered by a 1000
        /// degrees per second max on the negative x axis. 3rd bit high - Triggered
        /// by a 1000 degrees per second max on the positive y axis. 4th bit high -
        /// Triggered by a 1000 degrees per second max on the negative y axis. 5th
        /// bit high - Triggered by a 2000 degrees per second max on the positive z
        /// axis. 6th bit high - Triggered by a 2000 degrees per second max on the
        /// negative z axis.</value>
        public Byte ExceededLimits { get; private set; }
        /// <summary>
        /// Indicates the status of the command response.
        /// </summary>
        /// <value>The response status.</value>
        public IResponseStatus ResponseStatus { get; private set; }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="GyroMaxNotifyEventArgs"/> class.
        /// <summary>
        /// <param name="responseStatus">Indicates the status of the command response.</param>
        /// <param name="exceededLimits">8-bit array of flags that cover maximum/minimum amounts in
        /// both positive and negative directions. Each bit represents to a flag and
        /// each flag remains high until the robot is put to sleep. Each flag
        /// occurs only once per awake. This command does not register pitch axis
        /// yaw overflow. Flags are: 1st bit high - Triggered by a 1000 degrees per
        /// second max on the positive x axis. 2nd bit high - Triggered by a 1000
        /// degrees per second max on the negative x axis. 3rd bit high - Triggered
        /// by a 1000 degrees per second max on the positive y axis. 4th bit high -
        /// Triggered by a 1000 degrees per second max on the negative y axis. 5th
        /// bit high - Triggered by a 2000 degrees per second max on the positive z
        /// axis. 6th bit high - Triggered by a 2000 degrees per second max on the
        /// negative z axis.</param>
        public GyroMaxNotifyEventArgs(IResponseStatus responseStatus, 
            Byte exceededLimits)
        {
            
            ExceededLimits = exceededLimits;
            
           ResponseStatus = responseStatus;
        }
    }
        /// <summary>
    /// Interface for IOnGyroMaxNotify which user can implement.
    /// </summary>
    public interface IOnGyroMaxNotify
    {
        /// <summary>
        /// Triggered when a GyroMaxNotify response is received.
        /// </summary>
        /// <param name="e">Event arguments that contain the status.</param>
        void OnGyroMaxNotify(GyroMaxNotifyEventArgs e);
    }
    /// <summary>
    /// Handles notification 0xFF/12 and exposes the single flags byte as it arrives.
    /// </summary>
    internal sealed class GyroMaxNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;
    
        internal GyroMaxNotifyCommand(Toy toy)
        {
            _toy = toy;
            // Command 12 under the notification device 0xFF.
            _toy.RegisterApiResponseHandler(0xFF, 12, this);
        }
        
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
    
            // An empty or null payload is dropped silently.
            if (data == null || data.Length == 0) { return; }
            
            int offset = 0; 
            List<byte> data0 = (new List<byte>(data)).GetRange(offset, 1);
            // The byte is passed on undecoded; callers test bits themselves, e.g. 0x03 sets both
            // of the first two flags.
            Byte exceededLimits = data0[0];
            offset += 1;
    
            var e = new GyroMaxNotifyEventArgs(new ResponseStatus(source), 
                exceededLimits);
            (_toy as IOnGyroMaxNotify)?.OnGyroMaxNotify(e);
        }
        
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        
    }
}
