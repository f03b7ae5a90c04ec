/*
 * Exposes an IMultiLedControl for toys that support setting several LEDs.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Controls
{
	public interface IToyMultiLedControl
	{
		IMultiLedControl MultiLedControl { get; }
	}
}
