/*
 * Internal callback receiving the arguments of a core up time (milliseconds) response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetCoreUpTimeInMillisecondsResponse
	{
		void OnGetCoreUpTimeInMillisecondsResponse(GetCoreUpTimeInMillisecondsResponseEventArgs args);
	}
}
