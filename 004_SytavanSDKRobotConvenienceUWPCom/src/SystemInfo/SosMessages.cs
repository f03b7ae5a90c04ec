/*
 * SOS message codes, with 0 for Unknown and 0x01 for a crashed subprocessor.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	public enum SosMessages
	{
		Unknown = 0,
		SubprocessorCrashed = 0x01
	}
}
