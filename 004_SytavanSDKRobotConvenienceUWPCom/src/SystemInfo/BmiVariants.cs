/*
 * Names three BMI variants with fixed values 0, 1 and 2.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public enum BmiVariants {
        BmiVariant055 = 0,
        BmiVariant085 = 1,
        BmiVariant088 = 2
    }
}
