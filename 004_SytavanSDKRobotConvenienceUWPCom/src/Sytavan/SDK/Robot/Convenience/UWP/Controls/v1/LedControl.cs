using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan;
using Sytavan.SDK.Robot.Convenience.UWP.Toys;

namespace Sytavan.SDK.Robot.Convenience.UWP.Controls.v1
{
	/// <summary>
	/// Main RGB LED and back LED of a v1 toy, through its Sytavan LED commands.
	/// </summary>
	internal sealed class LedControl : ILedControl
	{
		private readonly IToy _toy;

		public LedControl(IToy toy)
		{
			_toy = toy;
		}

		public void SetMainLed(byte red, byte green, byte blue) => (_toy as ISetMainLedCommand)?.SetMainLed(red, green, blue);

		public void SetMainLedAsync(byte red, byte green, byte blue) => (_toy as ISetMainLedCommand)?.SetMainLedAsync(red, green, blue);

		public void SetBackLed(byte brightness) => (_toy as ISetBackLedBrightnessCommand)?.SetBackLedBrightness(brightness);

		public void SetBackLedAsync(byte brightness) => (_toy as ISetBackLedBrightnessCommand)?.SetBackLedBrightnessAsync(brightness);
	}
}
