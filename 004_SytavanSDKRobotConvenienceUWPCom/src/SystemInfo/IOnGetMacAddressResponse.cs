/*
 * Internal callback that receives the arguments of a MAC address response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetMacAddressResponse
	{
		void OnGetMacAddressResponse(GetMacAddressResponseEventArgs args);
	}
}
