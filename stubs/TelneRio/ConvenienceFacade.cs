// Stands in for the native robot core TelneRio.ConvenienceFacade (005_TelneRio, a CsWinRT projection of a
// native DLL): object ids, the sistr channel and the API command channel, with the robots in Robot.cs.
namespace TelneRio
{
    public sealed class ConvenienceFacade
    {
        private readonly object _lock = new object();
        private int _nextId = 1;
        private readonly HashSet<int> _objects = new HashSet<int>();

        public event EventHandler<APICommandFailureArgs> APICommandFailureHandler;
        public event EventHandler<APICommandResponseArgs> APICommandResponseHandler;
        public event EventHandler<SistrReceivedArgs> SistrReceivedHandler;

        public int Init()
        {
            return 0;
        }

        public void Final()
        {
            lock (_lock) _objects.Clear();
        }

        public int CreateObject(int objectType)
        {
            lock (_lock) { _objects.Add(_nextId); return _nextId++; }
        }

        public int DestroyObject(int id, int objectType)
        {
            lock (_lock) return _objects.Remove(id) ? 0 : -1;
        }

        public ConvenienceResponse SendSistr(int sistrId, string sistr)
        {
            return new ConvenienceResponse(0);
        }

        public int SendAPICommand(int toyId, byte did, byte cid, byte[] data, int dataLen, byte target)
        {
            return 0;
        }
    }
}
