// Stands in for the robots' command handling (devices): one entry per (DID, CID) the SDK registers, answering
// from the robot's state with the payload layout the SDK's parser reads (big-endian), or status only (null) for a
// set-command. v1 DIDs 0x00-0x02, v2 DIDs 0x10-0x1F; ids no SDK file gives are those the SDK chose (README).
using System.Text;

namespace TelneRio
{
    public sealed partial class Robot
    {
        private delegate byte[] Command(Robot r, byte[] d, byte t);

        private static readonly Command Ok = (r, d, t) => null;

        private static Command Keep(byte did, byte cid) => (r, d, t) => { r._kept[K(did, cid)] = d; return null; };

        private static Command Kept(byte did, byte cid, byte[] initial) => (r, d, t) => r._kept.TryGetValue(K(did, cid), out var v) ? v : initial;

        private static Command Enable(byte did, byte cid) => (r, d, t) => { if (d[0] != 0) r._enabled.Add(K(did, cid)); else r._enabled.Remove(K(did, cid)); return null; };

        private static Command Set(Action<Robot, byte[], byte> change) => (r, d, t) => { change(r, d, t); return null; };

        private double Temperature => 25 + (4.1 - Voltage) * 50;

        private void RawMotors(byte[] d) => Drive(Signed(d[0], d[1]) / 2 + Signed(d[2], d[3]) / 2, Heading, false);

        private static int Normalized(byte value) => (sbyte)value * 255 / 127;

        private static float F32(byte[] d, int i) => BitConverter.Int32BitsToSingle((int)U32(d, i));

        private static int Signed(byte mode, byte speed) => mode == 1 ? speed : mode == 2 ? -speed : 0;

        private void SetLeds(byte[] d, int maskBytes)
        {
            ulong mask = 0;
            for (int i = 0; i < maskBytes; i++)
                mask = (mask << 8) | d[i];
            var value = maskBytes;
            for (int bit = 0; bit < 64 && value < d.Length; bit++)
                if ((mask & (1UL << bit)) != 0)
                    Leds[bit] = d[value++];
        }

        public byte[] DisplayColor { get; private set; } = new byte[3];

        public string DisplayText { get; private set; }

        private void Play()
        {
            if (_kept.TryGetValue(K(0x1A, 0x38), out var animation) && animation[1] == 0)
                Later(0x1A, 0x51, Be((byte)0));
        }

        // The control system (ControlSystemIds) each drive command hands the motors to: raw motors, drive with yaw,
        // RC drive, decelerating stop, drive to a distance (XY position) and for a time (temporospatial).
        private static readonly Dictionary<byte, byte> ControlSystems = new Dictionary<byte, byte> { { 0x01, 1 }, { 0x07, 4 }, { 0x35, 5 }, { 0x3C, 0 }, { 0x49, 7 }, { 0x4C, 15 } };

        private byte _controlSystem;

        private static readonly Dictionary<int, Command> Commands = new Dictionary<int, Command>
        {
            // v1 Core (0x00), Bootloader (0x01)
            { K(0x00, 0x01), Ok },
            { K(0x00, 0x02), (r, d, t) => Be((byte)2, r.ModelNumber, (byte)1, (byte)4, (byte)2, (byte)3, (byte)1, (byte)1) },
            { K(0x00, 0x10), Keep(0x00, 0x10) },
            { K(0x00, 0x11), (r, d, t) => Be(r._kept.TryGetValue(K(0x00, 0x10), out var n) ? Encoding.ASCII.GetString(n).TrimEnd('\0') : r.Name, r.Mac) },
            { K(0x00, 0x20), (r, d, t) => Be((byte)1, (byte)(r.BatteryLevel + 1), (ushort)Math.Round(r.Voltage * 100), (ushort)(r.StatsId % 200), (ushort)(DateTime.UtcNow - r._connectedAt).TotalSeconds) },
            { K(0x00, 0x21), Enable(0x00, 0x21) },
            { K(0x00, 0x22), Set((r, d, t) => r.Sleep()) },
            { K(0x00, 0x25), Keep(0x00, 0x25) },
            { K(0x00, 0x26), (r, d, t) => Be((byte)1) },
            { K(0x00, 0x27), (r, d, t) => Be((uint)(r.ChassisId << 16 | r.StatsId)) },
            { K(0x00, 0x30), Ok },
            { K(0x01, 0x02), Ok }, { K(0x01, 0x03), Ok }, { K(0x01, 0x04), Ok },
            // v1 Sytavan (0x02)
            { K(0x02, 0x01), Set((r, d, t) => r.Drive(r.Speed, U16(d, 0), r.Reverse)) },
            { K(0x02, 0x02), Keep(0x02, 0x02) },
            { K(0x02, 0x03), Keep(0x02, 0x03) },
            { K(0x02, 0x07), (r, d, t) => Be(r.ChassisId) },
            { K(0x02, 0x08), (r, d, t) => Encoding.ASCII.GetBytes(r.Sku) },
            { K(0x02, 0x09), Ok },
            { K(0x02, 0x11), Set((r, d, t) => { r._maskInterval = U16(d, 0) * 1000.0 / 400; r._mask1 = U32(d, 4); r._maskCount = d[8]; r._mask2 = U32(d, 9); }) },
            { K(0x02, 0x12), Keep(0x02, 0x12) },
            { K(0x02, 0x13), Set((r, d, t) => { r._wallY += I16(d, 3) - r.Y; r.X = I16(d, 1); r.Y = I16(d, 3); }) },
            { K(0x02, 0x16), (r, d, t) => Be((byte)r.Temperature) },
            { K(0x02, 0x20), Set((r, d, t) => Array.Copy(d, 0, r.Leds, 0, 3)) },
            { K(0x02, 0x21), Set((r, d, t) => r.Leds[3] = d[0]) },
            { K(0x02, 0x30), Set((r, d, t) => r.Drive(d[3] == 1 ? d[0] : 0, I16(d, 1), d[4] == 1)) },
            { K(0x02, 0x31), Set((r, d, t) => r.Drive(255, I16(d, 1), false, d[0] / 10.0)) },
            { K(0x02, 0x33), Set((r, d, t) => r.RawMotors(d)) },
            { K(0x02, 0x34), Keep(0x02, 0x34) },
            { K(0x02, 0x35), Keep(0x02, 0x35) },
            { K(0x02, 0x36), Kept(0x02, 0x35, Be(0u)) },
            { K(0x02, 0x37), Keep(0x02, 0x37) },
            { K(0x02, 0x38), Kept(0x02, 0x37, Be(0u)) },
            // ApiAndShell (0x10)
            { K(0x10, 0x00), (r, d, t) => d },
            { K(0x10, 0x01), (r, d, t) => Be((byte)2, (byte)0) },
            { K(0x10, 0x02), Ok }, { K(0x10, 0x03), Ok },
            { K(0x10, 0x05), (r, d, t) => Commands.Keys.Select(k => (byte)(k >> 8)).Where(k => k >= 0x10 && k != 0xFF).Distinct().ToArray() },
            { K(0x10, 0x06), (r, d, t) => Commands.Keys.Where(k => k >> 8 == d[0]).Select(k => (byte)k).ToArray() },
            // SystemInfo (0x11); the secondary processor (0x12) has its own firmware
            { K(0x11, 0x00), (r, d, t) => t == 0x12 ? Be((ushort)4, (ushort)2, (ushort)0) : Be((ushort)5, (ushort)4, (ushort)1) },
            { K(0x11, 0x01), (r, d, t) => Be((ushort)3, (ushort)1, (ushort)0) },
            { K(0x11, 0x03), (r, d, t) => Be((byte)2) },
            { K(0x11, 0x06), (r, d, t) => Be(r.Mac) },
            { K(0x11, 0x12), (r, d, t) => Be(r.ModelNumber) },
            { K(0x11, 0x13), (r, d, t) => Be(r.StatsId) },
            { K(0x11, 0x17), Set((r, d, t) => r.Later(0x11, 0x18, Be((ushort)4, (ushort)2, (ushort)0), 0x12)) },
            { K(0x11, 0x1F), (r, d, t) => Be(t == 0x12 ? "st" : "nordic") },
            { K(0x11, 0x20), (r, d, t) => Be((byte)0) },
            { K(0x11, 0x21), (r, d, t) => Be(new byte[32], (ushort)0, new byte[12]) },
            { K(0x11, 0x24), Set((r, d, t) => r.Later(0x11, 0x25, Be((ushort)3, (ushort)0, (ushort)0), 0x12)) },
            { K(0x11, 0x28), (r, d, t) => Be(r.Sku.Substring(0, 2) + "1") },
            { K(0x11, 0x2B), Ok },
            { K(0x11, 0x2C), Kept(0x11, 0x2D, Be(0u, 0u)) },
            { K(0x11, 0x2D), Keep(0x11, 0x2D) },
            { K(0x11, 0x2E), Set((r, d, t) => r._kept.Remove(K(0x11, 0x2D))) },
            { K(0x11, 0x30), (r, d, t) => Be(true) },
            { K(0x11, 0x33), (r, d, t) => Be((ushort)(2019 + r.ChassisId % 6), (byte)(1 + r.ChassisId % 12), (byte)(1 + r.StatsId % 28)) },
            { K(0x11, 0x38), (r, d, t) => Be(r.Sku) },
            { K(0x11, 0x39), (r, d, t) => Be((ulong)(DateTime.UtcNow - r._connectedAt).TotalMilliseconds) },
            { K(0x11, 0x3A), (r, d, t) => Be(0u, 0u, 0u) },
            { K(0x11, 0x3B), Ok }, { K(0x11, 0x3C), Ok },
            { K(0x11, 0x47), (r, d, t) => Be(r.Mac.Split(':').Select(h => Convert.ToByte(h, 16)).ToArray(), r.StatsId) },
            // SystemMode (0x12)
            { K(0x12, 0x26), Keep(0x12, 0x26) },
            // Power (0x13)
            { K(0x13, 0x00), Set((r, d, t) => r.Sleep()) },
            { K(0x13, 0x01), Set((r, d, t) => r.Sleep()) },
            { K(0x13, 0x03), (r, d, t) => Be((ushort)Math.Round(r.Voltage * 100)) },
            { K(0x13, 0x04), (r, d, t) => Be((byte)(r.BatteryLevel + 2)) },
            { K(0x13, 0x05), Enable(0x13, 0x05) },
            { K(0x13, 0x0C), Ok }, { K(0x13, 0x0D), Ok },
            { K(0x13, 0x10), (r, d, t) => Be(r.BatteryPercentage) },
            { K(0x13, 0x17), (r, d, t) => Be((byte)r.BatteryLevel) },
            { K(0x13, 0x1B), Enable(0x13, 0x1B) },
            { K(0x13, 0x1F), (r, d, t) => Be((byte)(r.Charging ? 2 : 1)) },
            { K(0x13, 0x20), Enable(0x13, 0x20) },
            { K(0x13, 0x22), (r, d, t) => Be((uint)Math.Round(r.Voltage * 1000)) },
            { K(0x13, 0x23), Keep(0x13, 0x23) },
            { K(0x13, 0x24), (r, d, t) => Be(true, r._kept.TryGetValue(K(0x13, 0x23), out var c) ? c : Be(0.001f, 0f)) },
            { K(0x13, 0x25), (r, d, t) => Be((float)r.Voltage) },
            { K(0x13, 0x26), (r, d, t) => Be(3.7f, 3.5f, 3.4f) },
            { K(0x13, 0x28), (r, d, t) => Be((byte)0) },
            { K(0x13, 0x2A), Ok },
            // Display (0x15): a colour fill, or text over a background colour, or an asset by id (0x10, looping or
            // not), turned by the rotation; an asset that does not loop completes at once
            { K(0x15, 0x02), Set((r, d, t) => { r.DisplayColor = d[..3]; r.DisplayText = null; r._kept.Remove(K(0x15, 0x10)); }) },
            { K(0x15, 0x03), Set((r, d, t) => { r.DisplayText = Encoding.Latin1.GetString(d[..^8]).TrimEnd((char)0); r.DisplayColor = d[^5..^2]; r._kept.Remove(K(0x15, 0x10)); }) },
            { K(0x15, 0x0B), Keep(0x15, 0x0B) },
            { K(0x15, 0x10), (r, d, t) => { r._kept[K(0x15, 0x10)] = d; r.DisplayText = null; if (d[4] == 0 && r._enabled.Contains(K(0x15, 0x18))) r.Later(0x15, 0x1B, d[..4]); return null; } },
            { K(0x15, 0x14), Keep(0x15, 0x14) },
            { K(0x15, 0x18), Enable(0x15, 0x18) },
            { K(0x15, 0x19), Enable(0x15, 0x19) },
            { K(0x15, 0x1A), (r, d, t) => Be(!(r._kept.TryGetValue(K(0x15, 0x10), out var a) && a[4] != 0)) },
            // Drive (0x16); normalized speeds are -127..127
            { K(0x16, 0x01), Set((r, d, t) => r.RawMotors(d)) },
            { K(0x16, 0x06), Set((r, d, t) => r.Drive(r.Speed, 0, r.Reverse)) },
            { K(0x16, 0x07), Set((r, d, t) => r.Drive(d[0], U16(d, 1), (d[3] & 1) != 0)) },
            { K(0x16, 0x0C), Keep(0x16, 0x0C) },
            { K(0x16, 0x13), (r, d, t) => Be(r._controlSystem) },
            { K(0x16, 0x25), Enable(0x16, 0x25) },
            { K(0x16, 0x27), Enable(0x16, 0x27) },
            { K(0x16, 0x29), (r, d, t) => Be(false) },
            { K(0x16, 0x35), Set((r, d, t) => { r.Drive(Normalized(d[1]), r.Heading, false); r._yawRate = Normalized(d[0]) * 180.0 / 255; }) },
            { K(0x16, 0x3C), Set((r, d, t) => r.Drive(0, r.Heading, false)) },
            { K(0x16, 0x49), Set((r, d, t) => { r.Drive(Normalized(d[2]), I16(d, 0), false); r._distanceLeft = F32(d, 3) * 100; r._endCid = 0x4A; }) },
            { K(0x16, 0x4C), Set((r, d, t) => { r.Drive(Normalized(d[2]), I16(d, 0), false, F32(d, 3)); r._endCid = 0x4D; }) },
            // Animatronic (0x17)
            { K(0x17, 0x05), Set((r, d, t) => r.Later(0x17, 0x11, d[..2])) },
            { K(0x17, 0x0D), (r, d, t) => { r._kept[K(0x17, 0x0D)] = d; if (r._enabled.Contains(K(0x17, 0x2A))) r.Later(0x17, 0x26, d[..1]); return null; } },
            { K(0x17, 0x0F), Keep(0x17, 0x0F) },
            { K(0x17, 0x14), Kept(0x17, 0x0F, Be(0f)) },
            { K(0x17, 0x15), Keep(0x17, 0x15) },
            { K(0x17, 0x16), Kept(0x17, 0x15, Be(0f)) },
            { K(0x17, 0x1E), Keep(0x17, 0x1E) },
            { K(0x17, 0x1F), Kept(0x17, 0x1E, Be(false)) },
            { K(0x17, 0x25), Kept(0x17, 0x0D, Be((byte)0)) },
            { K(0x17, 0x2A), Enable(0x17, 0x2A) },
            { K(0x17, 0x2B), Ok },
            { K(0x17, 0x2C), Keep(0x17, 0x2C) },
            // Sensor (0x18)
            { K(0x18, 0x01), Set((r, d, t) => { if (t == 0xFF) r._slots.Clear(); else r._slots.Remove(t); }) },
            { K(0x18, 0x04), Keep(0x18, 0x04) },
            { K(0x18, 0x05), Keep(0x18, 0x05) },
            { K(0x18, 0x06), Keep(0x18, 0x06) },
            { K(0x18, 0x07), Set((r, d, t) => r.ConfigureSlot(t == 0xFF ? (byte)0x11 : t, d)) },
            { K(0x18, 0x08), Enable(0x18, 0x08) },
            { K(0x18, 0x09), Set((r, d, t) => { r._maskInterval = U16(d, 0); r._maskCount = d[2]; r._mask1 = U32(d, 3); }) },
            { K(0x18, 0x0A), (r, d, t) => Be((ushort)r._maskInterval, (byte)r._maskCount, r._mask1) },
            { K(0x18, 0x0C), Set((r, d, t) => r._mask2 = U32(d, 0)) },
            { K(0x18, 0x0D), (r, d, t) => Be(r._mask2) },
            { K(0x18, 0x0E), Enable(0x18, 0x0E) },
            { K(0x18, 0x10), Set((r, d, t) => { r._wallY -= r.Y; r.X = 0; r.Y = 0; }) },
            { K(0x18, 0x11), Keep(0x18, 0x11) },
            { K(0x18, 0x12), Keep(0x18, 0x12) },
            { K(0x18, 0x13), Keep(0x18, 0x13) },
            { K(0x18, 0x14), Enable(0x18, 0x14) },
            { K(0x18, 0x16), (r, d, t) => Be((ushort)(r.FloorColor[0] * 16), (ushort)(r.FloorColor[1] * 16), (ushort)(r.FloorColor[2] * 16), (ushort)((r.FloorColor[0] + r.FloorColor[1] + r.FloorColor[2]) * 16)) },
            { K(0x18, 0x17), Set((r, d, t) => { foreach (var s in r._slots.Where(s => t == 0xFF || s.Key == t)) s.Value.Period = U16(d, 0); }) },
            { K(0x18, 0x18), Set((r, d, t) => { foreach (var s in r._slots.Where(s => t == 0xFF || s.Key == t)) s.Value.Period = 0; }) },
            { K(0x18, 0x1A), Set((r, d, t) => r.Later(0x18, 0x1B, Be((ushort)((r.ChassisId % 360 - r.Heading + 360) % 360)))) },
            { K(0x18, 0x1C), Enable(0x18, 0x1C) },
            { K(0x18, 0x1E), Set((r, d, t) => { foreach (var o in InRange.Where(o => o != r && o.IsConnected && o._enabled.Contains(K(0x18, 0x1C)))) o.Later(0x18, 0x1D, d[..1]); }) },
            { K(0x18, 0x1F), Enable(0x18, 0x1F) },
            { K(0x18, 0x21), Enable(0x18, 0x21) },
            { K(0x18, 0x23), Enable(0x18, 0x23) },
            { K(0x18, 0x25), (r, d, t) => Be((float)r.Temperature + 5, (float)r.Temperature) },
            { K(0x18, 0x26), (r, d, t) => Be((float)r.Temperature, (byte)0, (float)r.Temperature, (byte)0) },
            { K(0x18, 0x27), Keep(0x18, 0x27) },
            { K(0x18, 0x28), Set((r, d, t) => r._colorInterval = d[0] != 0 ? U16(d, 1) : (ushort)0) },
            { K(0x18, 0x29), (r, d, t) => Be((float)r.Quantity("light")) },
            { K(0x18, 0x2B), Set((r, d, t) => r.Later(0x18, 0x03, r.ColorReading())) },
            // infrared: broadcasting, following and evading keep their far and near codes until stopped; a robot
            // listening for a code hears it from another robot in range that broadcasts it
            { K(0x18, 0x2C), Keep(0x18, 0x2C) },
            { K(0x18, 0x2D), Set((r, d, t) => r._kept.Remove(K(0x18, 0x2C))) },
            { K(0x18, 0x2E), Keep(0x18, 0x2E) },
            { K(0x18, 0x2F), Set((r, d, t) => r._kept.Remove(K(0x18, 0x2E))) },
            { K(0x18, 0x30), Keep(0x18, 0x30) },
            { K(0x18, 0x31), Set((r, d, t) => r._kept.Remove(K(0x18, 0x30))) },
            { K(0x18, 0x32), Set((r, d, t) => { if (r._enabled.Contains(K(0x18, 0x1C)) && InRange.Any(o => o != r && o.IsConnected && o._kept.TryGetValue(K(0x18, 0x2C), out var codes) && codes.Contains(d[0]))) r.Later(0x18, 0x1D, d[..1]); }) },
            // Connection (0x19)
            { K(0x19, 0x03), Keep(0x19, 0x03) },
            { K(0x19, 0x04), (r, d, t) => r._kept.TryGetValue(K(0x19, 0x03), out var n) ? Be(n, (byte)0) : Be(r.Name) },
            { K(0x19, 0x1D), Set((r, d, t) => { var id = r.ObjectId; r._core.Post(() => r._core.Drop(id)); }) },
            // Io (0x1A); LEDs by channel index (main LED red, green, blue = 0, 1, 2; back LED 3)
            { K(0x1A, 0x07), (r, d, t) => d },
            { K(0x1A, 0x08), Keep(0x1A, 0x08) },
            { K(0x1A, 0x09), Kept(0x1A, 0x08, Be((byte)255)) },
            { K(0x1A, 0x0A), Ok },
            { K(0x1A, 0x0E), Set((r, d, t) => r.SetLeds(d, 2)) },
            { K(0x1A, 0x19), Ok },
            { K(0x1A, 0x1A), Set((r, d, t) => r.SetLeds(d, 4)) },
            { K(0x1A, 0x1C), Set((r, d, t) => r.SetLeds(d, 1)) },
            { K(0x1A, 0x2D), Ok }, { K(0x1A, 0x2F), Ok },
            { K(0x1A, 0x31), (r, d, t) => d[..1] },
            { K(0x1A, 0x32), Set((r, d, t) => r.Later(0x1A, 0x51, Be((byte)0))) },
            // the matrix animation (0x38: index, looping) pauses (0x36), resumes (0x35) and resets to its start
            // (0x37); one that does not loop completes when played or reset
            { K(0x1A, 0x35), Set((r, d, t) => r._enabled.Remove(K(0x1A, 0x36))) },
            { K(0x1A, 0x36), Set((r, d, t) => { if (r._kept.ContainsKey(K(0x1A, 0x38))) r._enabled.Add(K(0x1A, 0x36)); }) },
            { K(0x1A, 0x37), Set((r, d, t) => { r._enabled.Remove(K(0x1A, 0x36)); r.Play(); }) },
            { K(0x1A, 0x38), Set((r, d, t) => { r._kept[K(0x1A, 0x38)] = d; r._enabled.Remove(K(0x1A, 0x36)); r.Play(); }) },
            { K(0x1A, 0x39), Keep(0x1A, 0x39) },
            { K(0x1A, 0x3A), Ok },
            { K(0x1A, 0x3B), Set((r, d, t) => { if (d[4] == 0) r.Later(0x1A, 0x3C, Be((byte)0)); }) },
            { K(0x1A, 0x42), Ok },
            { K(0x1A, 0x44), Kept(0x1A, 0x45, Enumerable.Range(0, 48).Select(i => (byte)((i / 3 >> (2 - i % 3) & 1) * (i / 3 >= 8 ? 255 : 170))).ToArray()) },
            { K(0x1A, 0x45), Keep(0x1A, 0x45) },
            { K(0x1A, 0x46), (r, d, t) => Floor.Where(f => Math.Abs(f[0] - d[0]) + Math.Abs(f[1] - d[1]) + Math.Abs(f[2] - d[2]) <= 3 * (255 - d[3])).Select(f => f[3]).ToArray() },
            { K(0x1A, 0x47), Keep(0x1A, 0x47) },
            { K(0x1A, 0x48), Ok },
            { K(0x1A, 0x4D), Ok },
            { K(0x1A, 0x50), Enable(0x1A, 0x50) },
            // Firmware (0x1D): no update pending
            { K(0x1D, 0x0D), (r, d, t) => Be(0u) },
            // FactoryTest (0x1F)
            { K(0x1F, 0x13), (r, d, t) => Be((uint)r.StatsId * 7919u) },
            { K(0x1F, 0x14), Set((r, d, t) => r._enabled.Add(K(0x1F, 0x14))) },
            { K(0x1F, 0x15), Set((r, d, t) => r._enabled.Remove(K(0x1F, 0x14))) },
            { K(0x1F, 0x27), (r, d, t) => Be(r.ChassisId) },
            { K(0x1F, 0x31), Enable(0x1F, 0x31) },
            { K(0x1F, 0x34), (r, d, t) => Be(r._enabled.Contains(K(0x1F, 0x14))) },
        };
    }
}
