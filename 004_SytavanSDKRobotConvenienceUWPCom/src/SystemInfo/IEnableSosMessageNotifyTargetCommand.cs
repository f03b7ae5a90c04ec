/*
 * The targeted form of EnableSosMessageNotify puts isEnabled first and the byte targetId last in
 * both overloads.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public interface IEnableSosMessageNotifyTargetCommand {
        void EnableSosMessageNotify( bool isEnabled, byte targetId );
        Task EnableSosMessageNotifyAsync( bool isEnabled, byte targetId );
    }
}
