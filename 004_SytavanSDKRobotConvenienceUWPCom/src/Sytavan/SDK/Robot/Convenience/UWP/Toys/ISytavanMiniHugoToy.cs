using Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest;
using Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo;

namespace Sytavan.SDK.Robot.Convenience.UWP.Toys
{
    /// <summary>
    /// Public surface shared by the SytavanMiniToy and SytavanHugoToy: their common commands, responses and notifications, and controls.
    /// </summary>
    public interface ISytavanMiniHugoToy :
        ISytavanV2Toy,
        IGetModelNumberTargetCommand,
        IGetModelNumberCommand,
        IGetModelNumberResponse,
        IGetChassisIdTargetCommand,
        IGetChassisIdCommand,
        IGetChassisIdResponse
    {
    }
}
