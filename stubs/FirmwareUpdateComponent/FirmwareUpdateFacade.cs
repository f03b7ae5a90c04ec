// Stands in for the native firmware-update component SytavanSdkRobotFirmwareUpdateComponent.FirmwareUpdateFacade
// (a WinRT component) used by the SDK's FirmwareUpdaterCoreBridge: the "f:" sistr channel of the updater.
// f:create answers f:created(id=N;); f:start reads the firmware files named in the create sistr (keys ending in
// "path") and reports f:progress steps then f:succeeded(), or f:failed() when a file is missing; f:cancel answers
// f:cancelled(), f:destroy f:destroyed(). Messages are raised in order on the updater's own thread.
using System.Collections.Concurrent;

namespace SytavanSdkRobotFirmwareUpdateComponent
{
    public sealed class SistrReceivedArgs
    {
        public SistrReceivedArgs(int sistrId, string sistr)
        {
            SistrId = sistrId; Sistr = sistr;
        }

        public int SistrId { get; }
        public string Sistr { get; }
    }

    public sealed class FirmwareUpdateFacade
    {
        private const int Steps = 10;
        private readonly Dictionary<int, Dictionary<string, string>> _processes = new Dictionary<int, Dictionary<string, string>>();
        private readonly HashSet<int> _cancelled = new HashSet<int>();
        private BlockingCollection<Action> _outbox;
        private int _nextId = 1;

        public event EventHandler<SistrReceivedArgs> SistrReceivedHandler;

        public void Init()
        {
            var outbox = _outbox = new BlockingCollection<Action>();
            new Thread(() =>
            {
                foreach (var action in outbox.GetConsumingEnumerable())
                    try { action(); } catch (Exception) { /* a subscriber's exception goes back to the updater */ }
            }) { IsBackground = true, Name = "Firmware updater" }.Start();
        }

        public void Final()
        {
            _outbox?.CompleteAdding();
            _outbox = null;
        }

        public void SendSistr(string sistr)
        {
            var open = sistr.IndexOf('(');
            if (open < 2 || !sistr.EndsWith(")"))
                return;
            var name = sistr.Substring(2, open - 2);
            var args = sistr.Substring(open + 1, sistr.Length - open - 2).Split(';', StringSplitOptions.RemoveEmptyEntries)
                .Select(a => a.Split('=', 2)).ToDictionary(a => a[0], a => a.Length > 1 ? a[1] : "");
            var id = args.TryGetValue("id", out var value) && int.TryParse(value, out var n) ? n : 0;
            lock (_processes)
                switch (name)
                {
                    case "create":
                        _processes[_nextId] = args;
                        Post($"f:created(id={_nextId++};)");
                        break;
                    case "start" when _processes.TryGetValue(id, out var process):
                        Start(id, process);
                        break;
                    case "cancel" when _processes.ContainsKey(id):
                        _cancelled.Add(id);
                        Post("f:cancelled()");
                        break;
                    case "destroy" when _processes.Remove(id):
                        Post("f:destroyed()");
                        break;
                }
        }

        private void Start(int id, Dictionary<string, string> process)
        {
            var files = process.Where(p => p.Key.EndsWith("path", StringComparison.OrdinalIgnoreCase)).Select(p => p.Value).ToList();
            var missing = files.FirstOrDefault(f => !File.Exists(f));
            if (files.Count == 0 || missing != null)
            {
                Post("f:logErrorMessage(value=missing firmware file;)");
                Post("f:failed()");
                return;
            }
            var total = files.Sum(f => new FileInfo(f).Length);
            for (int step = 1; step <= Steps; step++)
            {
                var progress = (float)step / Steps;
                Add(() =>
                {
                    Thread.Sleep(20);
                    lock (_processes)
                        if (!_cancelled.Contains(id))
                            Raise($"f:progress(value={progress.ToString(System.Globalization.CultureInfo.InvariantCulture)};)");
                });
            }
            Post($"f:logMessage(value=sent {total} bytes;)");
            Add(() => { lock (_processes) if (!_cancelled.Contains(id)) Raise("f:succeeded()"); });
        }

        private void Post(string sistr) => Add(() => Raise(sistr));

        private void Add(Action action)
        {
            try
            {
                _outbox?.Add(action);
            }
            catch (InvalidOperationException)
            {
                // Final has run: the updater sends nothing more.
            }
        }

        private void Raise(string sistr) => SistrReceivedHandler?.Invoke(this, new SistrReceivedArgs(0, sistr));
    }
}
