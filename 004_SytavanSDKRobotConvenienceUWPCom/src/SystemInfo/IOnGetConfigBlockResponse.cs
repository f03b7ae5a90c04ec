/*
 * Internal callback through which a config block response's arguments are delivered.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetConfigBlockResponse
	{
		void OnGetConfigBlockResponse(GetConfigBlockResponseEventArgs args);
	}
}
