/*
 * Internal callback through which a board revision response's arguments are delivered.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetBoardRevisionResponse
	{
		void OnGetBoardRevisionResponse(GetBoardRevisionResponseEventArgs args);
	}
}
