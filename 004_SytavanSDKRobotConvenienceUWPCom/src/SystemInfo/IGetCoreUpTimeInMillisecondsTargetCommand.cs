/*
 * A core uptime request addressed to a byte targetId, with void and Task overloads.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IGetCoreUpTimeInMillisecondsTargetCommand {
        void GetCoreUpTimeInMilliseconds( byte targetId );
        Task GetCoreUpTimeInMillisecondsAsync( byte targetId );
    }
}
