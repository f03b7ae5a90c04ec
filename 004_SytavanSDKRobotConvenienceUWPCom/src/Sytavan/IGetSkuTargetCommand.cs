/*
 * A targeted SKU request, named like its SystemInfo counterpart, so qualify it.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IGetSkuTargetCommand {
        void GetSku( byte targetId );
        Task GetSkuAsync( byte targetId );
    }
}
