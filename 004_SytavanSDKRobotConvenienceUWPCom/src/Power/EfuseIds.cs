/*
 * Numbers eFuses; PrimaryEfuse, at 0, is the only name and the default value.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Power
{
    public enum EfuseIds
    {
        PrimaryEfuse    = 0
    };
}
