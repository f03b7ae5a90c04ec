/*
 * Collision detection method codes, where Off is 0 and Default is 1.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Sytavan
{
    public enum CollisionDetectionMethods
    {
        Off = 0,
        Default = 1
    }
}
