namespace Sytavan.SDK.Robot.Convenience.UWP.API
{
    /// <summary>
    /// Event that is raised from native when API response is received (by CommandResponseParser.Instance)
    /// </summary>
    internal sealed class ReceivedApiResponseEventArgs : System.EventArgs
    {
        /// <summary>
        /// Identifies which native toy produced the response, so it can be routed to the right toy.
        /// </summary>
        public int NativeObjectId { get; private set; }

        public byte DID { get; private set; }

        public byte CID { get; private set; }

        /// <summary>
        /// The raw payload. It may be null when the command returns nothing.
        /// </summary>
        public byte[] Data { get; private set; }

        /// <summary>
        /// DataLength comes from the native side separately from the array. Handlers in this layer
        /// read Data.Length instead.
        /// </summary>
        public uint DataLength { get; private set; }

        public byte Source { get; private set; }

        public ReceivedApiResponseEventArgs(int nativeObjectId, byte did, byte cid, byte[] data, uint dataLength, byte source)
        {
            this.NativeObjectId = nativeObjectId;
            this.DID = did;
            this.CID = cid;
            this.Data = data;
            this.DataLength = dataLength;
            this.Source = source;
        }
    }

    /// <summary>
    /// Event that is raised from native when API failure is received (by CommandResponseParser.Instance)
    /// </summary>
    internal sealed class ReceivedApiFailureEventArgs : System.EventArgs
    {
        /// <summary>
        /// Scope of objects in native SDK interacting with mobile
        /// </summary>
        public int NativeObjectId { get; private set; }

        /// <summary>
        /// Device Identifier
        /// </summary>
        public byte DID { get; private set; }

        /// <summary>
        /// Command Indentifier
        /// </summary>
        public byte CID { get; private set; }

        /// <summary>
        /// The raw failure code, which MRSPCodes names.
        /// </summary>
        public byte MRSP { get; private set; }

        /// <summary>
        /// Identifies the node that reported the failure, matching ResponseStatus.SourceId.
        /// </summary>
        public byte Source { get; private set; }

        public ReceivedApiFailureEventArgs(int nativeObjectId, byte did, byte cid, byte mrsp, byte source)
        {
            this.NativeObjectId = nativeObjectId;
            this.DID = did;
            this.CID = cid;
            this.MRSP = mrsp;
            this.Source = source;
        }
    }
}
