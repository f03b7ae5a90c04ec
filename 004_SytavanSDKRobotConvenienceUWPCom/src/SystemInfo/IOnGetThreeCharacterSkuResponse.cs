/*
 * Internal callback that receives a three-character SKU response's arguments.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
	internal interface IOnGetThreeCharacterSkuResponse
	{
		void OnGetThreeCharacterSkuResponse(GetThreeCharacterSkuResponseEventArgs args);
	}
}
