using System;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Async
{
    /// <summary>
    /// Event Arguments for the IOnWillSleepNotify
    /// </summary>
    public sealed class WillSleepNotifyEventArgs : EventArgs
    {
        /// <summary>
        /// Indicates the status of the command response.
        /// </summary>
        /// <value>The response status.</value>
        public IResponseStatus ResponseStatus { get; private set; }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="WillSleepNotifyEventArgs"/> class.
        /// <summary>
        /// <param name="responseStatus">Indicates the status of the command response.</param>
        public WillSleepNotifyEventArgs(IResponseStatus responseStatus)
        {
           ResponseStatus = responseStatus;
        }
    }
        /// <summary>
    /// Interface for IOnWillSleepNotify which user can implement.
    /// </summary>
    public interface IOnWillSleepNotify
    {
        /// <summary>
        /// Triggered when a WillSleepNotify response is received.
        /// </summary>
        /// <param name="e">Event arguments that contain the status.</param>
        void OnWillSleepNotify(WillSleepNotifyEventArgs e);
    }
    /// <summary>
    /// Notification 0xFF/5 has no fields; only the status is raised.
    /// </summary>
    internal sealed class WillSleepNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;
    
        internal WillSleepNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0xFF, 5, this);
        }
        
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
    
            
            // The payload is never read, so no length check is needed and an empty payload still
            // raises the event.
            var e = new WillSleepNotifyEventArgs(new ResponseStatus(source));
            (_toy as IOnWillSleepNotify)?.OnWillSleepNotify(e);
        }
        
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        
    }
}
