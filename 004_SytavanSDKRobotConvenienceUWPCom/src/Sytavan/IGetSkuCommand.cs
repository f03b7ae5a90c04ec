/*
 * An SKU request in the Sytavan namespace; SystemInfo declares an interface of the same name, so
 * qualify it.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan {
    public interface IGetSkuCommand {
        void GetSku();
        Task GetSkuAsync();
    }
}
