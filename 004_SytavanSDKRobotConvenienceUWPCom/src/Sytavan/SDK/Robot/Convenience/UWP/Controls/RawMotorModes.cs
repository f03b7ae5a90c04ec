/*
 * Per-motor modes for raw motor commands, numbered 0 to 4 from Off to Ignore.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Controls
{
	public enum RawMotorModes
	{
		Off = 0,
		Forward = 1,
		Reverse = 2,
		Brake = 3,
		Ignore = 4
	}
}
