/*
 * Exposes an ILedControl, so callers can check for LED support by interface.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Controls
{
	public interface IToyLedControl
	{
		ILedControl LedControl { get; }
	}
}
