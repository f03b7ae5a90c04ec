/*
 * Internal callback that receives the arguments of a manufacturing date response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetManufacturingDateResponse
	{
		void OnGetManufacturingDateResponse(GetManufacturingDateResponseEventArgs args);
	}
}
