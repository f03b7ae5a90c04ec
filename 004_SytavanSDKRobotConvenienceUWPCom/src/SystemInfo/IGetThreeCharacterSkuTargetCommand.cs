/*
 * A three-character SKU request addressed to a byte targetId, as a void call or a Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetThreeCharacterSkuTargetCommand {
        void GetThreeCharacterSku( byte targetId );
        Task GetThreeCharacterSkuAsync( byte targetId );
    }
}
