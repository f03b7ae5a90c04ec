/*
 * Exposes an ISensorControl for toys that support sensor streaming.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Controls
{
	public interface IToySensorControl
	{
		ISensorControl SensorControl { get; }
	}
}
