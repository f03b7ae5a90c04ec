/*
 * A contract for setting a toy's main RGB LED and back LED brightness, each with an Async variant.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Controls
{
	public interface ILedControl
	{
		void SetMainLed(byte red, byte green, byte blue);
		void SetMainLedAsync(byte red, byte green, byte blue);
		void SetBackLed(byte brightness);
		void SetBackLedAsync(byte brightness);
	}
}
