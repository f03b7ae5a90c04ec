/*
 * Internal callback that receives the arguments of a model number response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetModelNumberResponse
	{
		void OnGetModelNumberResponse(GetModelNumberResponseEventArgs args);
	}
}
