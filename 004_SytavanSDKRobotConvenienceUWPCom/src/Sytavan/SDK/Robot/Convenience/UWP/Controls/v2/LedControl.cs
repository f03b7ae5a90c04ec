using System.Collections.Generic;
using System.Linq;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Controls.v2
{
	/// <summary>
	/// LEDs of a v2 toy, addressed by bit index in its LED mask (the toy's *ToyLed enum), sent with
	/// the widest SetAllLedsWith*BitMask command the toy has. The main LED is bits 0-2 (red, green,
	/// blue), the back LED bit 3.
	/// </summary>
	internal sealed class LedControl : ILedControl, IMultiLedControl
	{
		private readonly IToy _toy;

		public LedControl(IToy toy)
		{
			_toy = toy;
		}

		public void SetMainLed(byte red, byte green, byte blue) => SetLeds(new Dictionary<int, byte> { { 0, red }, { 1, green }, { 2, blue } });

		public void SetMainLedAsync(byte red, byte green, byte blue) => SetMainLed(red, green, blue);

		public void SetBackLed(byte brightness) => SetLeds(new Dictionary<int, byte> { { 3, brightness } });

		public void SetBackLedAsync(byte brightness) => SetBackLed(brightness);

		public void SetLedsAsync(IDictionary<int, byte> values) => SetLeds(values);

		public void SetLeds(IDictionary<int, byte> values)
		{
			ulong mask = 0;
			foreach (var index in values.Keys)
				mask |= 1UL << index;
			var brightness = values.OrderBy(v => v.Key).Select(v => v.Value).ToArray();

			if (_toy is ISetAllLedsWith64BitMaskCommand led64)
				led64.SetAllLedsWith64BitMask(mask, brightness);
			else if (_toy is ISetAllLedsWith32BitMaskCommand led32)
				led32.SetAllLedsWith32BitMask((uint)mask, brightness);
			else if (_toy is ISetAllLedsWith16BitMaskCommand led16)
				led16.SetAllLedsWith16BitMask((ushort)mask, brightness);
			else if (_toy is ISetAllLedsWith8BitMaskCommand led8)
				led8.SetAllLedsWith8BitMask((byte)mask, brightness);
		}
	}
}
