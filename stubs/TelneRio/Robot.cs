// Stands in for the robots the native core talks to (devices): which are in range (setting TELNERIO_ROBOTS),
// each one's fixed identity, and the state its commands change (drive, LEDs, battery, streaming). It answers the
// API commands of RobotCommands.cs from that state and sends the notifications a robot sends on its own.
using System.Text;

namespace TelneRio
{
    public sealed partial class Robot
    {
        /// <summary>
        /// Robots in range, comma separated: NAME[:fail|:charger|:charging][:VOLTS], e.g. "SB-4F21,BB-9C07:3.72,SM-77A1:charger".
        /// "fail" answers a connect with state 3, "charger" with state 6; "charging" connects and reports that it is
        /// charging; VOLTS is the starting battery voltage.
        /// </summary>
        public const string Setting = "TELNERIO_ROBOTS";
        private const string DefaultSetting = "SB-4F21,BB-9C07";
        private static readonly string[] Prefixes = { "BB-", "2B-", "SK-", "GB-", "D2-", "Q5-", "SM-", "SB-", "SD-", "RV-", "HG-", "BP-" };
        private const double MetersPerSecondAtFullSpeed = 2.0;
        private const double VoltsPerSecondAtFullSpeed = 0.01;
        // A wall across heading 0, this many cm ahead of the locator Y where the robot was connected; it stays where
        // it is when the locator is reset. A robot driving into it collides and is held there, its motors stalled.
        private const double WallDistance = 100;

        private ConvenienceFacade _core;
        private readonly HashSet<int> _enabled = new HashSet<int>();
        private readonly Dictionary<int, byte[]> _kept = new Dictionary<int, byte[]>();
        private DateTime _connectedAt, _lastTick, _stopAt;
        private bool _collided;
        private double _distanceLeft, _yawRate, _wallY;
        private byte _endCid;
        private static string _loadedSetting;

        public static IReadOnlyList<Robot> InRange { get; private set; } = new List<Robot>();

        public string Name { get; }
        public string Identifier { get; }
        public sbyte Rssi { get; }
        internal bool IsV1 { get; }
        public string Mac { get; }
        public byte ModelNumber { get; }
        internal ushort ChassisId { get; }
        public ushort StatsId { get; }
        internal string Sku { get; }
        internal int ConnectState { get; }
        internal bool Charging { get; }
        internal int ObjectId { get; private set; }
        public bool IsConnected => ObjectId != 0;
        public ushort Heading { get; private set; }
        public byte Speed { get; private set; }
        public bool Reverse { get; private set; }
        internal double X { get; private set; }
        internal double Y { get; private set; }
        public double Voltage { get; private set; }
        public byte[] Leds { get; } = new byte[64];

        private Robot(string entry, int index)
        {
            var parts = entry.Split(':', StringSplitOptions.TrimEntries);
            Name = parts[0];
            uint hash = 2166136261;
            foreach (var c in Name)
                hash = (hash ^ c) * 16777619;
            var address = 0xC00000000000UL | ((ulong)hash << 8) | (hash >> 24);
            Identifier = address.ToString();
            Mac = string.Join(":", Enumerable.Range(0, 6).Select(i => ((byte)(address >> (40 - 8 * i))).ToString("X2")));
            Rssi = (sbyte)(-45 - 5 * index);
            var prefix = Name.Length >= 3 ? Name.Substring(0, 3).ToUpper() : Name;
            IsV1 = Array.IndexOf(Prefixes, prefix) is >= 0 and < 3 || Name.StartsWith("SYTAVAN-", StringComparison.OrdinalIgnoreCase);
            ModelNumber = (byte)(Array.IndexOf(Prefixes, prefix) + 3);
            ChassisId = (ushort)(hash >> 16);
            StatsId = (ushort)hash;
            Sku = prefix.Substring(0, 2) + "01";
            ConnectState = parts.Contains("fail") ? 3 : parts.Contains("charger") ? 6 : 2;
            Charging = parts.Contains("charging");
            var volts = parts.Skip(1).Select(p => double.TryParse(p, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var v) ? v : 0).FirstOrDefault(v => v > 0);
            Voltage = volts > 0 ? volts : 4.1;
        }

        /// <summary>
        /// The robots stay the same devices (with their state) while the setting does not change.
        /// </summary>
        internal static void Load(string setting)
        {
            setting = string.IsNullOrWhiteSpace(setting) ? DefaultSetting : setting;
            if (setting == _loadedSetting)
                return;
            _loadedSetting = setting;
            InRange = setting.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Select((entry, index) => new Robot(entry, index)).ToList();
        }

        internal void Connect(ConvenienceFacade core, int objectId)
        {
            _core = core;
            ObjectId = objectId;
            _connectedAt = _lastTick = DateTime.UtcNow;
            _wallY = Y + WallDistance;
        }

        internal void Disconnect()
        {
            ObjectId = 0;
            Speed = 0;
            _enabled.Clear();
            _kept.Clear();
            _slots.Clear();
            _maskInterval = 0;
            _controlSystem = 0;
        }

        /// <summary>
        /// Answers one API command: the payload its parser reads, status only for a set-command, or a failure.
        /// </summary>
        internal void Handle(byte did, byte cid, byte[] data, byte target)
        {
            var source = IsV1 ? (byte)0 : target == 0xFF ? (byte)0x11 : target;
            if (IsV1 != (did < 0x10 || did == 0xFF) || !Commands.TryGetValue(K(did, cid), out var command))
            {
                _core.Fail(this, did, cid, did < 0x10 == IsV1 ? (byte)0x02 : (byte)0x01, source);
                return;
            }
            byte[] reply;
            try
            {
                Tick(DateTime.UtcNow);
                reply = command(this, data, target) ?? new byte[0];
            }
            catch (ArgumentException)
            {
                _core.Fail(this, did, cid, 0x05, source);
                return;
            }
            catch (IndexOutOfRangeException)
            {
                _core.Fail(this, did, cid, 0x05, source);
                return;
            }
            if (did == 0x16 && ControlSystems.TryGetValue(cid, out var controlSystem))
                _controlSystem = controlSystem;
            _core.Respond(this, did, cid, reply, source);
        }

        /// <summary>
        /// Moves the robot on by the time passed: position, battery, timed stops, collisions, streaming.
        /// </summary>
        internal void Tick(DateTime now)
        {
            var seconds = (now - _lastTick).TotalSeconds;
            _lastTick = now;
            if (_stopAt != default && now >= _stopAt)
                End();
            Heading = (ushort)(((Heading + (int)Math.Round(_yawRate * seconds)) % 360 + 360) % 360);
            if (Speed > 0)
            {
                var distance = MetersPerSecond * 100 * seconds * (Reverse ? -1 : 1);
                var towardWall = distance * Math.Cos(Heading * Math.PI / 180);
                X += distance * Math.Sin(Heading * Math.PI / 180);
                Y = Math.Min(Y + towardWall, _wallY);
                if (_endCid == 0x4A && (_distanceLeft -= Math.Abs(distance)) <= 0)
                    End();
                Drain(VoltsPerSecondAtFullSpeed * seconds * Speed / 255);
                if (!_collided && Y == _wallY && towardWall > 1e-9)
                {
                    _collided = true;
                    Collide(now);
                }
            }
            Stream(now);
        }

        private double MetersPerSecond => MetersPerSecondAtFullSpeed * Speed / 255;

        private void Drive(int speed, int heading, bool reverse, double seconds = 0)
        {
            var speedByte = (byte)Math.Clamp(Math.Abs(speed), 0, 255);
            if (Speed == 0 && speedByte > 0)
                _collided = false;
            if (speedByte == 0 && Speed > 0 && _collided)
                Stall(false);
            Speed = speedByte;
            Heading = (ushort)(((heading % 360) + 360) % 360);
            Reverse = reverse || speed < 0;
            _stopAt = seconds > 0 ? DateTime.UtcNow.AddSeconds(seconds) : default;
            _distanceLeft = _yawRate = _endCid = 0;
        }

        /// <summary>
        /// A drive to a distance or for a time stops, and tells so with its end notify.
        /// </summary>
        private void End()
        {
            var endCid = _endCid;
            Drive(0, Heading, false);
            if (endCid != 0)
                Notify(0x16, endCid, new byte[0]);
        }

        private void Collide(DateTime now)
        {
            var ms = (uint)(now - _connectedAt).TotalMilliseconds;
            var speed = (short)(MetersPerSecond * 100);
            var x = (short)(4096 * Math.Sin(Heading * Math.PI / 180));
            var y = (short)(4096 * Math.Cos(Heading * Math.PI / 180));
            var signs = (byte)((x >= 0 ? 1 : 0) | (y >= 0 ? 2 : 0));
            if (IsV1)
                Notify(0xFF, 0x07, Be(x, y, (short)4096, (byte)3, (short)Math.Abs(x), (short)Math.Abs(y), (byte)speed, ms));
            else
            {
                Notify(SensorDid, 0x02, Be((ushort)3, (ushort)Math.Abs(x), (ushort)Math.Abs(y), signs, (ushort)Math.Abs(x * speed / 4096), (ushort)Math.Abs(y * speed / 4096), (byte)10, ms));
                if (_enabled.Contains(K(SensorDid, 0x1F)))
                    Notify(SensorDid, 0x20, Be((ulong)ms));
                Stall(true);
            }
        }

        /// <summary>
        /// Both motors stall while the robot pushes against what it hit, and run free again when it stops.
        /// </summary>
        private void Stall(bool triggered)
        {
            if (_enabled.Contains(K(0x16, 0x25)))
                for (byte motor = 0; motor < 2; motor++)
                    Notify(0x16, 0x26, Be(motor, triggered));
        }

        private void Drain(double volts)
        {
            var before = BatteryLevel;
            Voltage -= volts;
            if (BatteryLevel == before)
                return;
            if (IsV1 && _enabled.Contains(K(0x00, 0x21)))
                Notify(0xFF, 0x01, Be((byte)(BatteryLevel + 1)));
            if (!IsV1 && _enabled.Contains(K(0x13, 0x05)))
                Notify(0x13, 0x06, Be((byte)(BatteryLevel + 2)));
            if (!IsV1 && _enabled.Contains(K(0x13, 0x1B)))
                Notify(0x13, 0x1C, Be((byte)BatteryLevel));
        }

        /// <summary>
        /// 1 ok, 2 low, 3 critical (BatteryVoltageStates; the other state enums are this plus an offset).
        /// </summary>
        private int BatteryLevel => Voltage >= 3.7 ? 1 : Voltage >= 3.5 ? 2 : 3;

        private byte BatteryPercentage => (byte)Math.Clamp((Voltage - 3.4) / 0.8 * 100, 0, 100);

        /// <summary>
        /// Goes to sleep as the robot does: will-sleep, did-sleep, then the link drops (state 0).
        /// </summary>
        private void Sleep()
        {
            var objectId = ObjectId;
            _core.Post(() => Notify(IsV1 ? (byte)0xFF : (byte)0x13, IsV1 ? (byte)0x05 : (byte)0x19, new byte[0]));
            _core.Post(() => Notify(IsV1 ? (byte)0xFF : (byte)0x13, IsV1 ? (byte)0x14 : (byte)0x1A, new byte[0]));
            _core.Post(() => _core.Drop(objectId));
        }

        private void Notify(byte did, byte cid, byte[] data, byte source = 0x11) => _core.Respond(this, did, cid, data, IsV1 ? (byte)0 : source);

        private void Later(byte did, byte cid, byte[] data, byte source = 0x11) => _core.Post(() => Notify(did, cid, data, source));

        private static int K(byte did, byte cid) => (did << 8) | cid;

        private static ushort U16(byte[] d, int i) => (ushort)((d[i] << 8) | d[i + 1]);

        private static short I16(byte[] d, int i) => (short)U16(d, i);

        private static uint U32(byte[] d, int i) => ((uint)U16(d, i) << 16) | U16(d, i + 2);

        /// <summary>
        /// Big-endian payload from values: byte, bool, (u)short, uint, ulong, float, string (NUL-terminated), byte[].
        /// </summary>
        private static byte[] Be(params object[] values)
        {
            var bytes = new List<byte>();
            foreach (var value in values)
                switch (value)
                {
                    case byte b: bytes.Add(b); break;
                    case bool b: bytes.Add((byte)(b ? 1 : 0)); break;
                    case short s: bytes.AddRange(BitConverter.GetBytes(s).Reverse()); break;
                    case ushort s: bytes.AddRange(BitConverter.GetBytes(s).Reverse()); break;
                    case uint u: bytes.AddRange(BitConverter.GetBytes(u).Reverse()); break;
                    case ulong u: bytes.AddRange(BitConverter.GetBytes(u).Reverse()); break;
                    case float f: bytes.AddRange(BitConverter.GetBytes(f).Reverse()); break;
                    case string s: bytes.AddRange(Encoding.ASCII.GetBytes(s)); bytes.Add(0); break;
                    case byte[] a: bytes.AddRange(a); break;
                }
            return bytes.ToArray();
        }
    }
}
