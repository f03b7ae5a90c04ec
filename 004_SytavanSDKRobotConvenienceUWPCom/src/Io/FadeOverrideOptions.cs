/*
 * Three fade options valued 0 through 2, where None at 0 is the default.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public enum FadeOverrideOptions
    {
        None = 0,
        NoFading = 1,
        FadingAnimations = 2
    }
}
