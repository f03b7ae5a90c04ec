/*
 * Same bool flag as the untargeted call, with a byte targetId appended on both methods.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IEnableColorTapNotifyTargetCommand
    {
        void EnableColorTapNotify(bool isEnabled, byte targetId);
        Task EnableColorTapNotifyAsync(bool isEnabled, byte targetId);
    }
}
