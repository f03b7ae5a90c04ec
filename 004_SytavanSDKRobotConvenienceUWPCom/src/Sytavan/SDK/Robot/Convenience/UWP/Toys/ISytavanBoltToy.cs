using Sytavan.SDK.Robot.Convenience.UWP.Commands.Connection;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.Io;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Public surface of the SytavanBoltToy: its commands, their responses and notifications, and its controls.
    /// </summary>
    public interface ISytavanBoltToy :
        ISytavanMatrixToy,
        ISetAllLedsWith8BitMaskTargetCommand,
        ISetAllLedsWith8BitMaskCommand,
        ISetAllLedsWith8BitMaskResponse
    {
    }
}
