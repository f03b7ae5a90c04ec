/*
 * Describes the outcome of one response to event subscribers: a success flag, a status code with
 * its MRSPCodes meaning, and the id of the sending device. Instances cannot be changed once built.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.API
{
    public interface IResponseStatus
    {
        bool IsSuccessful { get; }

        byte StatusCode { get; }

        MRSPCodes StatusDescription { get; }

        byte SourceId { get; }
    }

    public class ResponseStatus : IResponseStatus
    {
        private byte _statusCode;
        private MRSPCodes _statusDescription;
        private byte _sourceId;
        
        /// <summary>
        /// Starts true, so the source-only constructor used by the command response handlers yields
        /// a successful status with code 0 and description Success.
        /// </summary>
        private bool _isSuccessful = true;
        public bool IsSuccessful { get { return _isSuccessful; } }

        public byte StatusCode { get { return _statusCode; } }

        public MRSPCodes StatusDescription { get { return _statusDescription; } }

        public byte SourceId { get { return _sourceId; } }

        public ResponseStatus(byte sourceId)
        {
            _sourceId = sourceId;
        }

        public ResponseStatus(bool isSuccessful, byte statusCode, MRSPCodes statusDescription, byte sourceId)
        {
            _isSuccessful = isSuccessful;

            _statusCode = statusCode;

            _statusDescription = statusDescription;

            _sourceId = sourceId;
        }
    }
}
