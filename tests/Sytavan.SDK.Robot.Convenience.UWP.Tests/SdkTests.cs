/*
 * Covers SDK pieces that need no robot: parsing and building sistrs, reading discovery strings,
 * choosing toys from name prefixes, encoding commands, decoding responses and saving matrix
 * animations. Toy tests build a toy on a fresh FakeBridgeAdapter, call a command, then replay its
 * response with Respond. The handlers run before Respond returns, so asserts can follow at once.
 */
using ElbeVia.Controls;
using Sytavan.SDK.Robot.Convenience.UWP.Bridge;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;
using Sytavan.SDK.Robot.Convenience.UWP.Controls;
using Sytavan.SDK.Robot.Convenience.UWP.MatrixAnimations;
using Sytavan.SDK.Robot.Convenience.UWP.Sistrs;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Tests;

public class SistrTests
{
    /// <summary>
    /// Arguments split on the first '=' only and sit inside the outermost parentheses, so values
    /// may hold '=' and ')'. A repeated key keeps its last value, and "()" gives no arguments.
    /// </summary>
    [Theory]
    [InlineData("b:toychangedstate(state=2;)", 'b', "toychangedstate", "state=2")]
    [InlineData("f:succeeded()", 'f', "succeeded", "")]
    [InlineData("b:toyfound(ds=SB-1234/L-60/ID;x=a=b)c;)", 'b', "toyfound", "ds=SB-1234/L-60/ID|x=a=b)c")]
    [InlineData("b:getbthstate(state=on;state=off)", 'b', "getbthstate", "state=off")]
    public void ParsesTypeNameAndArguments(string sistr, char type, string name, string args)
    {
        var parsed = SistrFactory.ParseSistr(sistr);

        Assert.Equal(type, parsed.Type);
        Assert.Equal(name, parsed.Name);
        Assert.Equal(args, string.Join("|", parsed.DataDictionary.Select(kv => kv.Key + "=" + kv.Value)));
    }

    /// <summary>
    /// A sistr is rejected when it is null or lacks the colon, or has unmatched or nested
    /// parentheses. An argument without '=' also rejects it.
    /// </summary>
    [Theory]
    [InlineData(null)]
    [InlineData("b")]
    [InlineData("bx(a=1;)")]
    [InlineData("b:x(a=1;")]
    [InlineData("b:x((a=1;))")]
    [InlineData("b:x(a;)")]
    [InlineData("b:x(")]
    public void RejectsInvalidSistrs(string sistr)
    {
        Assert.Null(SistrFactory.ParseSistr(sistr));
    }

    [Fact]
    public void MakesSistrsThatParseBack()
    {
        // Each pair is written as key=value followed by ';' in dictionary order, and no arguments
        // give "()". Parsing then making again yields the same text.
        var sistr = SistrFactory.MakeSistr('b', "connecttoyds", new Dictionary<string, string> { { "ds", "BB-1/L-60/7" }, { "x", "1" } });

        Assert.Equal("b:connecttoyds(ds=BB-1/L-60/7;x=1;)", sistr);
        Assert.Equal("b:getbthstate()", SistrFactory.MakeSistr('b', "getbthstate"));
        Assert.Equal(sistr, SistrFactory.MakeSistr(SistrFactory.ParseSistr(sistr)));
    }

    [Fact]
    public void ReadsDiscoveryStrings()
    {
        // The segment before the first '/' is the name, "L-60" gives RSSI -60, and the last
        // segment is the identifier, even with an empty segment between.
        const string ds = "SB-1234//L-60/C0:FF:EE";

        Assert.Equal("SB-1234", NativeBridge.NameFromDiscoveryString(ds));
        Assert.Equal(-60, NativeBridge.RssiFromDiscoveryString(ds));
        Assert.Equal("C0:FF:EE", NativeBridge.IdentifierFromDiscoveryString(ds));
        // A created toy writes its discovery string with L-0 and no empty segment, so the scanned
        // RSSI is not carried over.
        Assert.Equal("SB-1234/L-0/C0:FF:EE", ToyFactory.CreateToy(new FakeBridgeAdapter(), 1, "SB-1234", ds).ToDiscoveryString());
    }
}

public class ToyTests
{
    /// <summary>
    /// Prefixes match regardless of case, as "gb-" and "Sytavan-" show.
    /// </summary>
    [Theory]
    [InlineData("BB-1234", ToyTypes.Bb8)]
    [InlineData("2B-1234", ToyTypes.Ollie)]
    [InlineData("SK-1234", ToyTypes.SprkPlus)]
    [InlineData("Sytavan-ABC", ToyTypes.Sytavan)]
    [InlineData("gb-1234", ToyTypes.Bb9E)]
    [InlineData("SD-1234", ToyTypes.Garvovia)]
    [InlineData("D2-1234", ToyTypes.R2D2)]
    [InlineData("Q5-1234", ToyTypes.R2Q5)]
    [InlineData("SB-1234", ToyTypes.SytavanBolt)]
    [InlineData("BP-1234", ToyTypes.SytavanBoltPlus)]
    [InlineData("SM-1234", ToyTypes.SytavanMini)]
    [InlineData("RV-1234", ToyTypes.SytavanRvr)]
    [InlineData("HG-1234", ToyTypes.SytavanHugo)]
    public void FactoryChoosesTheToyFromTheNamePrefix(string name, ToyTypes type)
    {
        var toy = ToyFactory.CreateToy(new FakeBridgeAdapter(), 3, name, name + "/L-60/ID");

        Assert.Equal(type, toy.ToyType);
        Assert.Equal(name, toy.Name);
        Assert.Equal("ID", toy.Identifier);
    }

    [Fact]
    public void FactoryGivesNoToyForAnUnknownPrefix()
    {
        Assert.Null(ToyFactory.CreateToy(new FakeBridgeAdapter(), 3, "XY-1", "XY-1/L-60/ID"));
    }

    /// <summary>
    /// Native id 5 matches the toy id that tests pass to Respond.
    /// </summary>
    private static (FakeBridgeAdapter, T) Connect<T>(string name)
    {
        var bridge = new FakeBridgeAdapter();
        return (bridge, (T)ToyFactory.CreateToy(bridge, 5, name, name + "/L-60/ID"));
    }

    [Fact]
    public void StatusOnlyCommandSendsItsPayloadAndReportsTheResponse()
    {
        var (bridge, bolt) = Connect<ISytavanBoltToy>("SB-1");
        DriveWithHeadingResponseEventArgs args = null;
        bolt.DriveWithHeadingResponseHandler += (s, e) => args = e;

        bolt.DriveWithHeading(100, 270, DriveFlags.DriveReverse);
        // Id 4 is not this toy's, so the response is ignored and args stays null.
        bridge.Respond(4, 0x16, 0x07);
        Assert.Null(args);
        bridge.Respond(5, 0x16, 0x07);

        Assert.Equal(((byte)0x16, (byte)0x07, (byte)0xFF), (bridge.Sent[0].Did, bridge.Sent[0].Cid, bridge.Sent[0].Target));
        // Speed 100 is followed by heading 270 as big-endian 0x01, 0x0E, then the flag byte.
        Assert.Equal(new byte[] { 100, 0x01, 0x0E, 0x01 }, bridge.Sent[0].Data);
        Assert.Equal(0x11, args.ResponseStatus.SourceId);
    }

    [Fact]
    public void StringResponseEndsAtTheFirstNul()
    {
        var (bridge, bolt) = Connect<ISytavanBoltToy>("SB-1");
        string mac = null;
        bolt.GetMacAddressResponseHandler += (s, e) => mac = e.MacAddress;

        bolt.GetMacAddress();
        // The leading 0 byte is not part of the result, and decoding stops at the next NUL, so the
        // trailing 0x41 never appears.
        bridge.Respond(5, 0x11, 0x06, [0, .. "C0:FF:EE"u8, 0, 0x41]);

        Assert.Equal("C0:FF:EE", mac);
    }

    [Fact]
    public void FloatRequestAndResponseAreBigEndian()
    {
        var (bridge, toy) = Connect<IGarvoviaToy>("SD-1");
        float volts = 0;
        toy.GetBatteryVoltageInVoltsResponseHandler += (s, e) => volts = e.CorrespondingVoltage;

        toy.GetBatteryVoltageInVolts(BatteryVoltageReadingTypes.CalibratedAndFiltered);
        // BitConverter gives little-endian bytes on common hardware, and reversing them makes the
        // big-endian form the toy decodes back to 3.75.
        bridge.Respond(5, 0x13, 0x25, BitConverter.GetBytes(3.75f).Reverse().ToArray());

        Assert.Equal(new[] { (byte)BatteryVoltageReadingTypes.CalibratedAndFiltered }, bridge.Sent[0].Data);
        Assert.Equal(3.75f, volts);
    }

    [Theory]
    [InlineData(1, 2)]
    public void StreamingDataSizesAreFoundByIndex(byte index, byte bytes)
    {
        Assert.Equal(bytes, StreamingDataSizes.ValueOf(index).NumberOfBytes);
    }
}

public class MatrixAnimationTests
{
    [Fact]
    public void FrameOfTheWrongSizeIsBlank()
    {
        // Any frame not 8 by 8 is replaced by an all-zero 8 by 8 one.
        Assert.Equal(new byte[8, 8], new Frame(new byte[4, 4]).Pixels);
    }

    [Fact]
    public void SavesFramesAsBitPlanesThenTheAnimation()
    {
        var bridge = new FakeBridgeAdapter();
        var bolt = (ISytavanBoltToy)ToyFactory.CreateToy(bridge, 5, "SB-1", "SB-1/L-60/ID");
        var pixels = new byte[8, 8];
        pixels[0, 1] = 3;
        pixels[7, 7] = 4;
        var saved = new List<string>();
        bolt.MatrixAnimationControl.AnimationFrameSavedHandler += (s, e) => saved.Add("frame " + e.FrameIndex);
        bolt.MatrixAnimationControl.AnimationSavedHandler += (s, e) => saved.Add("animation " + e.AnimationIndex);
        bolt.MatrixAnimationControl.AnimationSetSavedHandler += (s, e) => saved.Add("set");

        bolt.MatrixAnimationControl.SaveMatrixAnimation(new[] { new Animation(10, true, new[] { new MatrixAnimations.Color(1, 2, 3) }, new[] { new Frame(pixels) }) });
        // ToList copies Sent first, so sends caused by a response cannot change the list being
        // walked. Each command is answered with one zero byte, which yields the saved events in
        // order.
        foreach (var sent in bridge.Sent.ToList())
            bridge.Respond(5, sent.Did, sent.Cid, 0);

        var frame = bridge.Sent[0].Data;
        // Plane i holds bit i of every pixel, as a big-endian 64-bit word after two leading bytes,
        // with pixel [row, col] at bit row * 8 + col.
        ulong Plane(int i) => BitConverter.ToUInt64(frame.Skip(2 + 8 * i).Take(8).Reverse().ToArray());
        // Value 3 at [0,1] sets bit 1 in planes 0 and 1, and value 4 at [7,7] sets bit 63 in plane
        // 2 only.
        Assert.Equal(new ulong[] { 0b10, 0b10, 1UL << 63, 0 }, new[] { Plane(0), Plane(1), Plane(2), Plane(3) });
        // The animation command carries the palette color after four leading bytes.
        Assert.Equal(new byte[] { 1, 2, 3 }, bridge.Sent[1].Data.Skip(4).Take(3));
        Assert.Equal(new[] { "frame 0", "animation 0", "set" }, saved);
    }
}
