// Stands in for the CsWinRT projection types of the native TelneRio core (005_TelneRio): the event args and
// the response of ConvenienceFacade, as plain managed classes.
namespace TelneRio
{
    public sealed class APICommandResponseArgs
    {
        private readonly byte[] _data;

        public APICommandResponseArgs(int toyId, byte did, byte cid, byte[] data, uint dataLen, byte source)
        {
            ToyId = toyId; Did = did; Cid = cid; _data = data; DataLen = dataLen; Source = source;
        }

        public byte[] GetData() => _data;
        public byte Cid { get; }
        public uint DataLen { get; }
        public byte Did { get; }
        public byte Source { get; }
        public int ToyId { get; }
    }

    public sealed class APICommandFailureArgs
    {
        public APICommandFailureArgs(int toyId, byte did, byte cid, byte mrsp, byte source)
        {
            ToyId = toyId; Did = did; Cid = cid; Mrsp = mrsp; Source = source;
        }

        public byte Cid { get; }
        public byte Did { get; }
        public byte Mrsp { get; }
        public byte Source { get; }
        public int ToyId { get; }
    }

    public sealed class SistrReceivedArgs
    {
        public SistrReceivedArgs(int sistrId, string sistr)
        {
            SistrId = sistrId; Sistr = sistr;
        }

        public int SistrId { get; }
        public string Sistr { get; }
    }

    public sealed class ConvenienceResponse
    {
        public ConvenienceResponse(int statusCode)
        {
            StatusCode = statusCode;
        }

        public int StatusCode { get; }
    }
}
