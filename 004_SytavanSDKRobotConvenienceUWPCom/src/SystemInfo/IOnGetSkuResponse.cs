/*
 * Internal callback that receives the arguments of a SKU response.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetSkuResponse
	{
		void OnGetSkuResponse(GetSkuResponseEventArgs args);
	}
}
