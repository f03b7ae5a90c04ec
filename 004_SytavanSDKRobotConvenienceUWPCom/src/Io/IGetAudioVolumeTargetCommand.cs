/*
 * Takes only a byte targetId, offered in both a void form and a Task form.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IGetAudioVolumeTargetCommand
    {
        void GetAudioVolume(byte targetId);
        Task GetAudioVolumeAsync(byte targetId);
    }
}
