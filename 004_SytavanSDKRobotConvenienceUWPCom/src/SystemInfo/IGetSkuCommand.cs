using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    /// <summary>
    /// SystemInfo SKU request; distinct from the Sytavan interface of the same name, so qualify
    /// the namespace.
    /// </summary>
    public interface IGetSkuCommand {
        void GetSku();
        Task GetSkuAsync();
    }
}
