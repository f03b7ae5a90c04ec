/*
 * Internal callback that receives the arguments of a write config block response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnWriteConfigBlockResponse
	{
		void OnWriteConfigBlockResponse(WriteConfigBlockResponseEventArgs args);
	}
}
