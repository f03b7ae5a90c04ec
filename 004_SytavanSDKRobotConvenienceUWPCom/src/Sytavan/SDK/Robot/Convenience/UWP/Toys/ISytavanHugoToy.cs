using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Public surface of the SytavanHugoToy: the shared ISytavanMiniHugoToy and its own commands.
    /// </summary>
    public interface ISytavanHugoToy :
        ISytavanMiniHugoToy,
        IEnableChargerStateChangedNotifyTargetCommand,
        IEnableChargerStateChangedNotifyCommand,
        IEnableChargerStateChangedNotifyResponse,
        IChargerStateChangedNotify,
        IGetChargerStateTargetCommand,
        IGetChargerStateCommand,
        IGetChargerStateResponse,
        ISetAllLedsWith16BitMaskTargetCommand,
        ISetAllLedsWith16BitMaskCommand,
        ISetAllLedsWith16BitMaskResponse
    {
    }
}
