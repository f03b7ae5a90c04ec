using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Public surface of the SytavanMiniToy: the shared ISytavanMiniHugoToy and its own commands.
    /// </summary>
    public interface ISytavanMiniToy :
        ISytavanMiniHugoToy,
        IEnableBatteryStateChangedNotifyTargetCommand,
        IEnableBatteryStateChangedNotifyCommand,
        IEnableBatteryStateChangedNotifyResponse,
        IBatteryStateChangedNotify,
        ISetAllLedsWith8BitMaskTargetCommand,
        ISetAllLedsWith8BitMaskCommand,
        ISetAllLedsWith8BitMaskResponse
    {
    }
}
