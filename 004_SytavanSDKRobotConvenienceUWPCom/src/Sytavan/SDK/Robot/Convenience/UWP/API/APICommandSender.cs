using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.API
{
    /// <summary>
    /// Class Responsible for translating SytavanSDK Command Packets to the Native Object for execution 
    /// Example: SetMainLEDColor command has a NativeObjectId for Sytavan 2.0 toys
    /// </summary>
    internal sealed class APICommandSender : IAPiCommandSender
    {
        /// <summary>
        /// Called when a API response is received
        /// </summary>
        public event System.EventHandler<ReceivedApiResponseEventArgs> ReceivedAPIResponse;

        /// <summary>
        /// Called when a API failure is received
        /// </summary>
        public event System.EventHandler<ReceivedApiFailureEventArgs> ReceivedAPIFailure;

        /// <summary>
        /// Every instance subscribes to the singleton bridge and never unsubscribes, so the bridge
        /// keeps each sender alive and every sender relays every response.
        /// </summary>
        public APICommandSender()
        {
            // Hook up to bridge events to identify when responses are returned
            APIBridge.Instance.ReceivedAPIResponse += OnReceivedAPIResponse;
            // Failures are relayed separately from responses so that listeners can tell them
            // apart.
            APIBridge.Instance.ReceivedAPIFailure += OnReceivedAPIFailure;
        }

        /// <summary>
        /// Send command to native SDK via API bridge
        /// </summary>
        /// <param name="nativeObjectId">Native object that will send command (Sytavan, etc)</param>
        /// <param name="did">Device Identifier</param>
        /// <param name="cid">Command Identifier</param>
        /// <param name="data">Command Payload (if applicable)</param>
        /// <param name="target">target device</param>
        /// <returns> Sequence Number of Command </returns>
        public int SendAPICommand(int nativeObjectId, byte did, byte cid, byte[] data, byte target)
        {
            // Call native API via bridge
            var seq = APIBridge.Instance.SendCommand(nativeObjectId, did, cid, data, target, false);

            // Log command sent for debugging purposes
            if(APIBridge.Instance.VerboseOutput)
            {
                // Form Command String
                var cmd = string.Format("[CP]: SendCommand, OID:[{0}], DID:[{1}], CID:[{2}], SEQ:[{3}]", nativeObjectId, did, cid, seq);

                // Log Command
                System.Diagnostics.Debug.WriteLine(cmd);                    
            }
            
            // The sequence number comes from the bridge and is returned unchanged. Logging is a
            // side effect only.
            return seq;
        }

        /// <summary>
        /// This is the async twin of SendAPICommand. Here the bridge call takes no final flag.
        /// </summary>
        public async Task<int> SendAPICommandAsync(int nativeObjectId, byte did, byte cid, byte[] data, byte target)
        {
            // Call native API via bridge
            var seq = await APIBridge.Instance.SendCommandAsync(nativeObjectId, did, cid, data, target);

            // Log command sent for debugging purposes
            if (APIBridge.Instance.VerboseOutput)
            {
                // Form Command String
                var cmd = string.Format("[CP]: SendCommand, OID:[{0}], DID:[{1}], CID:[{2}], SEQ:[{3}]", nativeObjectId, did, cid, seq);

                // Log Command
                System.Diagnostics.Debug.WriteLine(cmd);
            }

            // The sequence number is returned unchanged from the bridge.
            return seq;
        }

        /// <summary>
        /// On API response event handler
        /// </summary>
        /// <param name="e">Event Args with information about returned event</param>
        private void OnReceivedAPIResponse(object sender, ReceivedApiResponseEventArgs e)
        {
            // Log debug info
            if (APIBridge.Instance.VerboseOutput)
            {
                // Form response string
                var response = string.Format("[CP]: ReceivedAPIResponse, OID:[{0}], DID:[{1}], CID:[{2}]", e.NativeObjectId, e.DID, e.CID);

                // Set as receive
                response = response.Replace("Send", "Receive");

                // Log response
                System.Diagnostics.Debug.WriteLine(response);
            }
            
            // Notify observers of event
            if (ReceivedAPIResponse != null)
                ReceivedAPIResponse(this, e);
        }
        
        /// <summary>
        /// The MRSP byte is rendered as readable text only for the log. Listeners receive the raw
        /// byte.
        /// </summary>
        private void OnReceivedAPIFailure(object sender, ReceivedApiFailureEventArgs e)
        {
            // Logging happens before the event is raised, so the log line appears even when nobody
            // is subscribed.
            if(APIBridge.Instance.VerboseOutput)
            {
                // Form string
                var response = string.Format("[CP]: ReceivedAPIFailure, OID:[{0}], DID:[{1}], CID:[{2}], MRSP:[{3}], MRSP-Description:[{4}]", e.NativeObjectId, e.DID, e.CID, e.MRSP, (MRSPCodes)e.MRSP);

                // Log response
                System.Diagnostics.Debug.WriteLine(response);
            }
            
            // Notify of event
            if (ReceivedAPIFailure != null)
                ReceivedAPIFailure(this, e);
        }
	}
}
