/*
 * Turns SOS message notification on or off through isEnabled, as a void call or an awaitable Task.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IEnableSosMessageNotifyCommand {
        void EnableSosMessageNotify( bool isEnabled );
        Task EnableSosMessageNotifyAsync( bool isEnabled );
    }
}
