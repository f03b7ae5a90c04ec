/*
 * Declares a parameterless volume query as both a void method and a Task method.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IGetAudioVolumeCommand
    {
        void GetAudioVolume();
        Task GetAudioVolumeAsync();
    }
}
