/*
 * Names three GPIO pull settings with explicit values 0, 1 and 2.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.FactoryTest
{
    public enum GpioPullConfigs
    {
        GpioPullUp = 0,
        GpioPullDown = 1,
        GpioNoPull = 2
    }
}
