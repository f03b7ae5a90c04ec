using Sytavan.SDK.Robot.Convenience.UWP.API;
using Sytavan.SDK.Robot.Convenience.UWP.Sistrs;

namespace Sytavan.SDK.Robot.Convenience.UWP.Bridge
{
    /// <summary>
    /// Everything a toy and the toy box need from the native bridge: sistrs, API commands, native
    /// toy objects and discovery strings.
    /// </summary>
    internal interface INativeBridgeAdapter : ISistrSender, IAPiCommandSender, INativeToyGenerator, IDiscoveryStringParser
    {
    }
}
