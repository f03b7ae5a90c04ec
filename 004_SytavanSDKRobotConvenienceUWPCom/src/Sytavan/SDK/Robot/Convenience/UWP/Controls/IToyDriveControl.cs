/*
 * Exposes an IDriveControl, so callers can check for driving support by interface.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Controls
{
	public interface IToyDriveControl
	{
		IDriveControl DriveControl { get; }
	}
}
