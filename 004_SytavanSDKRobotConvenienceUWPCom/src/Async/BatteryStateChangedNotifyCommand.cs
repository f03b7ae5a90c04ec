using System;
using System.Collections.Generic;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Core;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Async
{
    /// <summary>
    /// Event Arguments for the IOnBatteryStateChangedNotify
    /// </summary>
    public sealed class BatteryStateChangedNotifyEventArgs : EventArgs
    {
        /// <summary>
        /// Notification of power state transition. Sent when power state has
        /// changed.
        /// </summary>
        /// <value>Notification of power state transition. Sent when power state has
        /// changed.</value>
        public PowerStates PowerState { get; private set; }
        /// <summary>
        /// Indicates the status of the command response.
        /// </summary>
        /// <value>The response status.</value>
        public IResponseStatus ResponseStatus { get; private set; }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="BatteryStateChangedNotifyEventArgs"/> class.
        /// <summary>
        /// <param name="responseStatus">Indicates the status of the command response.</param>
        /// <param name="powerState">Notification of power state transition. Sent when power state
        /// has changed.</param>
        public BatteryStateChangedNotifyEventArgs(IResponseStatus responseStatus, 
            PowerStates powerState)
        {
            
            PowerState = powerState;
            
           ResponseStatus = responseStatus;
        }
    }
        /// <summary>
    /// Interface for IOnBatteryStateChangedNotify which user can implement.
    /// </summary>
    public interface IOnBatteryStateChangedNotify
    {
        /// <summary>
        /// Triggered when a BatteryStateChangedNotify response is received.
        /// </summary>
        /// <param name="e">Event arguments that contain the status.</param>
        void OnBatteryStateChangedNotify(BatteryStateChangedNotifyEventArgs e);
    }
    /// <summary>
    /// Handles unsolicited notification 0xFF/1; nothing is ever sent for it, so it only listens.
    /// </summary>
    internal sealed class BatteryStateChangedNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;
    
        internal BatteryStateChangedNotifyCommand(Toy toy)
        {
            _toy = toy;
            // Device 0xFF groups the asynchronous notifications; the command byte 1 selects the
            // battery state message.
            _toy.RegisterApiResponseHandler(0xFF, 1, this);
        }
        
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
    
            // An empty or null payload is dropped silently and no event is raised.
            if (data == null || data.Length == 0) { return; }
            
            int offset = 0; 
            List<byte> data0 = (new List<byte>(data)).GetRange(offset, 1);
            // The first byte is cast straight to PowerStates, so a value with no named member
            // still passes through as a raw number.
            PowerStates powerState = (PowerStates)data0[0];
            offset += 1;
    
            var e = new BatteryStateChangedNotifyEventArgs(new ResponseStatus(source), 
                powerState);
            (_toy as IOnBatteryStateChangedNotify)?.OnBatteryStateChangedNotify(e);
        }
        
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        
    }
}
