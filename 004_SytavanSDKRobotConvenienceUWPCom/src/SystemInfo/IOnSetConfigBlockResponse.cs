/*
 * Internal callback that receives the arguments of a set config block response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnSetConfigBlockResponse
	{
		void OnSetConfigBlockResponse(SetConfigBlockResponseEventArgs args);
	}
}
