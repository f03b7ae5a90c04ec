// Stands in for the native robot core TelneRio.ConvenienceFacade (005_TelneRio, a CsWinRT projection of a
// native DLL): object ids, the "b:" sistr channel (discovery, connect, disconnect, Bluetooth state) and the API
// command channel to the robots of Robot.cs. Every event is raised on one sender thread, in order, after the
// call that caused it has returned, as the native core does from its own thread.
using System.Collections.Concurrent;

namespace TelneRio
{
    public sealed class ConvenienceFacade
    {
        private readonly object _lock = new object();
        private readonly HashSet<int> _objects = new HashSet<int>();
        private readonly Dictionary<int, Robot> _robotsByObject = new Dictionary<int, Robot>();
        private BlockingCollection<Action> _outbox;
        private Timer _timer;
        private int _nextId = 1;
        private DateTime _lastAdvertising;

        public event EventHandler<APICommandFailureArgs> APICommandFailureHandler;
        public event EventHandler<APICommandResponseArgs> APICommandResponseHandler;
        public event EventHandler<SistrReceivedArgs> SistrReceivedHandler;

        public int Init()
        {
            lock (_lock)
            {
                if (_outbox != null)
                    return 0;
                Robot.Load(Environment.GetEnvironmentVariable(Robot.Setting));
                var outbox = _outbox = new BlockingCollection<Action>();
                new Thread(() => { foreach (var action in outbox.GetConsumingEnumerable()) action(); }) { IsBackground = true, Name = "TelneRio core" }.Start();
                _timer = new Timer(_ => Post(Tick), null, 100, 20);
            }
            return 0;
        }

        public void Final()
        {
            lock (_lock)
            {
                _timer?.Dispose();
                _outbox?.CompleteAdding();
                _outbox = null;
                foreach (var robot in _robotsByObject.Values)
                    robot.Disconnect();
                _robotsByObject.Clear();
                _objects.Clear();
            }
        }

        public int CreateObject(int objectType)
        {
            lock (_lock)
            {
                _objects.Add(_nextId);
                return _nextId++;
            }
        }

        public int DestroyObject(int id, int objectType)
        {
            lock (_lock)
            {
                if (_robotsByObject.Remove(id, out var robot))
                    robot.Disconnect();
                return _objects.Remove(id) ? 0 : -1;
            }
        }

        public ConvenienceResponse SendSistr(int sistrId, string sistr)
        {
            var open = sistr.IndexOf('(');
            if (sistr.Length < 4 || sistr[1] != ':' || open < 0 || !sistr.EndsWith(")"))
                return new ConvenienceResponse(-1);
            var name = sistr.Substring(2, open - 2);
            var args = sistr.Substring(open + 1, sistr.Length - open - 2).Split(';', StringSplitOptions.RemoveEmptyEntries)
                .Select(a => a.Split('=', 2)).ToDictionary(a => a[0], a => a.Length > 1 ? a[1] : "");
            switch (name)
            {
                case "getbthstate":
                    Post(() => Sistr(sistrId, "b:getbthstate(state=on;)"));
                    break;
                case "connecttoyds":
                    Connect(sistrId, args.TryGetValue("ds", out var ds) ? ds.Split('/')[0] : "");
                    break;
                case "disconnecttoy":
                    Post(() => Drop(sistrId));
                    break;
            }
            return new ConvenienceResponse(0);
        }

        public int SendAPICommand(int toyId, byte did, byte cid, byte[] data, int dataLen, byte target)
        {
            Robot robot;
            lock (_lock)
                if (!_robotsByObject.TryGetValue(toyId, out robot))
                    return -1;
            var payload = (data ?? new byte[0]).Take(dataLen).ToArray();
            Post(() => robot.Handle(did, cid, payload, target));
            return 0;
        }

        internal void Post(Action action)
        {
            try
            {
                _outbox?.Add(action);
            }
            catch (InvalidOperationException)
            {
                // Final has run: the core sends nothing more.
            }
        }

        internal void Respond(Robot robot, byte did, byte cid, byte[] data, byte source)
        {
            if (robot.ObjectId != 0)
                APICommandResponseHandler?.Invoke(this, new APICommandResponseArgs(robot.ObjectId, did, cid, data, (uint)data.Length, source));
        }

        internal void Fail(Robot robot, byte did, byte cid, byte mrsp, byte source)
        {
            if (robot.ObjectId != 0)
                APICommandFailureHandler?.Invoke(this, new APICommandFailureArgs(robot.ObjectId, did, cid, mrsp, source));
        }

        internal void Drop(int objectId)
        {
            lock (_lock)
                if (_robotsByObject.Remove(objectId, out var robot))
                    robot.Disconnect();
            Sistr(objectId, "b:toychangedstate(state=0;)");
        }

        private void Connect(int objectId, string name)
        {
            var robot = Robot.InRange.FirstOrDefault(r => r.Name == name);
            var state = robot == null || robot.IsConnected ? 3 : robot.ConnectState;
            lock (_lock)
                if (state == 2)
                {
                    robot.Connect(this, objectId);
                    _robotsByObject[objectId] = robot;
                }
            Post(() => Sistr(objectId, "b:toychangedstate(state=1;)"));
            Post(() => Sistr(objectId, $"b:toychangedstate(state={state};)"));
        }

        private void Tick()
        {
            var now = DateTime.UtcNow;
            if (now - _lastAdvertising > TimeSpan.FromMilliseconds(500))
            {
                _lastAdvertising = now;
                foreach (var robot in Robot.InRange.Where(r => !r.IsConnected))
                    Sistr(0, $"b:toyfound(ds={robot.Name}/L{robot.Rssi}/{robot.Identifier};)");
            }
            List<Robot> connected;
            lock (_lock)
                connected = _robotsByObject.Values.ToList();
            foreach (var robot in connected)
                robot.Tick(now);
        }

        private void Sistr(int sistrId, string sistr) => SistrReceivedHandler?.Invoke(this, new SistrReceivedArgs(sistrId, sistr));
    }
}
