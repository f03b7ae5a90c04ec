/*
 * A three-character SKU request, separate from GetSku, in void and Task forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetThreeCharacterSkuCommand {
        void GetThreeCharacterSku();
        Task GetThreeCharacterSkuAsync();
    }
}
