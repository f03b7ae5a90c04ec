// Stands in for the robots' sensors (devices): values computed from heading, speed, position and time, sent as
// the v1 streaming notify (0xFF/0x03), the v2 mask streaming notify and the v2 streaming service notify, in the
// layouts the SDK's parsers read (value scales from the toys' sensor definitions and the SDK's service ranges).
namespace TelneRio
{
    public sealed partial class Robot
    {
        private const byte SensorDid = 0x18;

        private sealed class Slot
        {
            public byte Token;
            public List<(ushort Id, int Size)> Services = new List<(ushort, int)>();
            public ushort Period;
            public DateTime Last;
        }

        private readonly Dictionary<byte, Slot> _slots = new Dictionary<byte, Slot>();
        private double _maskInterval;
        private uint _mask1, _mask2;
        private int _maskCount;
        private ushort _colorInterval;
        private DateTime _maskLast, _colorLast;

        // Stream mask bits: v1 toys (all four share them) and the v2 mask toys (BB-9E); raw = value * scale.
        private static readonly (uint Bit, string Name, double Scale)[] V1Mask1 = { (0x40000, "pitch", 1), (0x20000, "roll", 1), (0x10000, "yaw", 1), (0x8000, "ax", 4096), (0x4000, "ay", 4096), (0x2000, "az", 4096), (0x1000, "gx", 10), (0x800, "gy", 10), (0x400, "gz", 10), (0x40, "emf", 1), (0x20, "emf", 1) };
        private static readonly (uint Bit, string Name, double Scale)[] V1Mask2 = { (0x80000000, "qx", 10000), (0x40000000, "qy", 10000), (0x20000000, "qz", 10000), (0x10000000, "qw", 10000), (0x8000000, "x", 1), (0x4000000, "y", 1), (0x2000000, "accelOne", 1000), (0x1000000, "vx", 1000), (0x800000, "vy", 1000), (0x400000, "speed", 100) };
        private static readonly (uint Bit, string Name, double Scale)[] V2Mask1 = { (0x2000000, "qx", 1), (0x1000000, "qy", 1), (0x800000, "qz", 1), (0x400000, "qw", 1), (0x40000, "pitch", 1), (0x20000, "roll", 1), (0x10000, "yaw", 1), (0x8000, "ax", 1), (0x4000, "ay", 1), (0x2000, "az", 1), (0x200, "accelOne", 1), (0x40, "x", 0.01), (0x20, "y", 0.01), (0x10, "vx", 1), (0x8, "vy", 1), (0x4, "speed", 100), (0x2, "time", 1) };
        private static readonly (uint Bit, string Name, double Scale)[] V2Mask2 = { (0x2000000, "gx", 1), (0x1000000, "gy", 1), (0x800000, "gz", 1) };

        // Streaming services by id: value range and attributes, as the SDK's StreamingSensorControl defines them, save that
        // velocity is sent in m/s and colour confidence on 0..255 (the same spans the SDK reads as cm/s and 0..1).
        private static readonly Dictionary<ushort, (double Min, double Max, string[] Names)> Services = new Dictionary<ushort, (double, double, string[])>
        {
            { 0x0001, (-180, 180, new[] { "pitch", "roll", "yaw" }) },
            { 0x0002, (-16, 16, new[] { "ax", "ay", "az" }) },
            { 0x0003, (0, 255, new[] { "red", "green", "blue", "index", "confidence" }) },
            { 0x0004, (-2000, 2000, new[] { "gx", "gy", "gz" }) },
            { 0x0006, (-16000, 16000, new[] { "x", "y" }) },
            { 0x0007, (-5, 5, new[] { "vx", "vy" }) },
            { 0x000A, (0, 120000, new[] { "light" }) },
        };

        // Floor tiles of 50 cm under the robot, for the colour sensor: red, green, blue, classification index.
        private static readonly byte[][] Floor = { new byte[] { 230, 40, 40, 0 }, new byte[] { 40, 200, 60, 1 }, new byte[] { 40, 60, 220, 2 }, new byte[] { 240, 240, 240, 3 } };

        private byte[] FloorColor => Floor[(int)(((Math.Floor(X / 50) + Math.Floor(Y / 50)) % 4 + 4) % 4)];

        /// <summary>
        /// Physical values: degrees, g, degrees/s, cm (position), m/s (velocity, speed), ms, lux.
        /// </summary>
        private double Quantity(string name)
        {
            var yaw = Heading > 180 ? Heading - 360 : Heading;
            var sign = Reverse ? -1 : 1;
            switch (name)
            {
                case "yaw": return yaw;
                case "az": case "accelOne": return 1;
                case "gz": return _yawRate;
                case "qw": return Math.Cos(yaw * Math.PI / 360);
                case "qz": return Math.Sin(yaw * Math.PI / 360);
                case "x": return X;
                case "y": return Y;
                case "vx": return sign * MetersPerSecond * Math.Sin(Heading * Math.PI / 180);
                case "vy": return sign * MetersPerSecond * Math.Cos(Heading * Math.PI / 180);
                case "speed": return MetersPerSecond;
                case "emf": return Speed;
                case "time": return (DateTime.UtcNow - _connectedAt).TotalMilliseconds;
                case "light": return 250;
                case "red": return FloorColor[0];
                case "green": return FloorColor[1];
                case "blue": return FloorColor[2];
                case "index": return FloorColor[3];
                case "confidence": return 200;
                default: return 0;
            }
        }

        private void Stream(DateTime now)
        {
            if (_maskInterval > 0 && (_mask1 | _mask2) != 0 && (now - _maskLast).TotalMilliseconds >= _maskInterval)
            {
                _maskLast = now;
                var frame = Frame(_mask1, IsV1 ? V1Mask1 : V2Mask1).Concat(Frame(_mask2, IsV1 ? V1Mask2 : V2Mask2)).ToArray();
                Notify(IsV1 ? (byte)0xFF : SensorDid, IsV1 ? (byte)0x03 : (byte)0x0B, frame);
                if (_maskCount > 0 && --_maskCount == 0)
                    _maskInterval = 0;
            }
            foreach (var (target, slot) in _slots.Where(s => s.Value.Period > 0 && (now - s.Value.Last).TotalMilliseconds >= s.Value.Period))
            {
                slot.Last = now;
                var data = new List<byte> { slot.Token };
                foreach (var (id, size) in slot.Services)
                    foreach (var name in Services[id].Names)
                    {
                        var full = Math.Pow(2, 8 * size) - 1;
                        var raw = (ulong)Math.Round(Math.Clamp((Quantity(name) - Services[id].Min) / (Services[id].Max - Services[id].Min), 0, 1) * full);
                        for (int b = size - 1; b >= 0; b--)
                            data.Add((byte)(raw >> (8 * b)));
                    }
                Notify(SensorDid, 0x19, data.ToArray(), target);
            }
            if (_colorInterval > 0 && (now - _colorLast).TotalMilliseconds >= _colorInterval)
            {
                _colorLast = now;
                Notify(SensorDid, 0x03, ColorReading());
            }
        }

        private byte[] ColorReading() => Be((byte)200, FloorColor[0], FloorColor[1], FloorColor[2], FloorColor[3]);

        /// <summary>
        /// One big-endian value per set bit, int16 on a v1 robot and float on a v2 one, highest bit first (0 for a bit
        /// the robot has no sensor for).
        /// </summary>
        private byte[] Frame(uint mask, (uint Bit, string Name, double Scale)[] bits)
        {
            var values = new List<object>();
            for (int b = 31; b >= 0; b--)
                if ((mask & (1u << b)) != 0)
                {
                    var entry = bits.FirstOrDefault(e => e.Bit == 1u << b);
                    var value = entry.Name == null ? 0 : Quantity(entry.Name) * entry.Scale;
                    values.Add(IsV1 ? (object)(short)Math.Clamp(Math.Round(value), short.MinValue, short.MaxValue) : (float)value);
                }
            return Be(values.ToArray());
        }

        private void ConfigureSlot(byte target, byte[] d)
        {
            var slot = _slots[target] = new Slot { Token = d[0] };
            for (int i = 1; i + 2 < d.Length; i += 3)
                if (Services.ContainsKey(U16(d, i)))
                    slot.Services.Add((U16(d, i), d[i + 2] == 0 ? 1 : d[i + 2] == 1 ? 2 : 4));
        }
    }
}
