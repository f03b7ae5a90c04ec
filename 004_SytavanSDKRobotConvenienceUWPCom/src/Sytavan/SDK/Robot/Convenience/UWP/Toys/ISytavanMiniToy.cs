using Sytavan.SDK.Robot.Convenience.UWP.Commands.ApiAndShell;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Drive;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Firmware;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Power;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Sensor;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;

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
