/*
 * Device mode codes, where Normal is 0 and Hack is 1.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    public enum DeviceModes
    {
        Normal = 0,
        Hack = 1
    }
}
