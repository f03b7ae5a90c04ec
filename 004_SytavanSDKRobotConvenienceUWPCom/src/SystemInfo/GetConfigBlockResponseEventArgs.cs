/*
 * Event payload for a config-block read reply. It holds the response status, two unsigned 32-bit
 * version numbers and the raw application bytes, all set once by the constructor.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetConfigBlockResponseEventArgs : System.EventArgs
    {
        public uint MetaDataVersion { get; private set; }

        public uint ConfigBlockVersion { get; private set; }

        /// <summary>
        /// This holds the array reference passed to the constructor, so the private setter does not
        /// stop whoever holds that array from changing its bytes.
        /// </summary>
        public byte[] ApplicationData { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetConfigBlockResponseEventArgs(IResponseStatus responseStatus, uint metaDataVersion, uint configBlockVersion, byte[] applicationData)
        {
            this.MetaDataVersion = metaDataVersion;

            this.ConfigBlockVersion = configBlockVersion;

            this.ApplicationData = applicationData;

            this.ResponseStatus = responseStatus;
        }
    }
}
