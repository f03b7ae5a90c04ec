/*
 * An internal callback that takes GetSkuResponseEventArgs, the args type of this namespace's
 * IGetSkuResponse event.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    internal interface IOnGetSkuResponse {
        void OnGetSkuResponse( GetSkuResponseEventArgs args );
    }
}
