/*
 * A targeted SKU request; a Sytavan interface has the same name, so qualify it.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetSkuTargetCommand {
        void GetSku( byte targetId );
        Task GetSkuAsync( byte targetId );
    }
}
