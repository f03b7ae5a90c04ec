using System;

using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Async
{
    /// <summary>
    /// Event Arguments for the IOnDidSleepNotify
    /// </summary>
    public sealed class DidSleepNotifyEventArgs : EventArgs
    {
        /// <summary>
        /// Indicates the status of the command response.
        /// </summary>
        /// <value>The response status.</value>
        public IResponseStatus ResponseStatus { get; private set; }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="DidSleepNotifyEventArgs"/> class.
        /// <summary>
        /// <param name="responseStatus">Indicates the status of the command response.</param>
        public DidSleepNotifyEventArgs(IResponseStatus responseStatus)
        {
           ResponseStatus = responseStatus;
        }
    }
        /// <summary>
    /// Interface for IOnDidSleepNotify which user can implement.
    /// </summary>
    public interface IOnDidSleepNotify
    {
        /// <summary>
        /// Triggered when a DidSleepNotify response is received.
        /// </summary>
        /// <param name="e">Event arguments that contain the status.</param>
        void OnDidSleepNotify(DidSleepNotifyEventArgs e);
    }
    /// <summary>
    /// Notification 0xFF/20 carries no fields, so only the status is reported.
    /// </summary>
    internal sealed class DidSleepNotifyCommand : IApiResponseHandler
    {
        private readonly Toy _toy;
    
        internal DidSleepNotifyCommand(Toy toy)
        {
            _toy = toy;
            _toy.RegisterApiResponseHandler(0xFF, 20, this);
        }
        
        void IApiResponseHandler.HandleApiReponse(byte[] data, uint dataLength, byte source)
        {
    
            
            // No payload check is made because nothing is read from it, so even an empty payload
            // raises the event.
            var e = new DidSleepNotifyEventArgs(new ResponseStatus(source));
            (_toy as IOnDidSleepNotify)?.OnDidSleepNotify(e);
        }
        
        void IApiResponseHandler.HandleApiFailure(byte mrsp, string mrspDescription, byte source)
        {
        }
        
    }
}
