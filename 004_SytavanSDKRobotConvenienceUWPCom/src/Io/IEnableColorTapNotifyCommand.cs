/*
 * Takes a single bool isEnabled flag on both the blocking void form and the Task form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IEnableColorTapNotifyCommand
    {
        void EnableColorTapNotify(bool isEnabled);
        Task EnableColorTapNotifyAsync(bool isEnabled);
    }
}
