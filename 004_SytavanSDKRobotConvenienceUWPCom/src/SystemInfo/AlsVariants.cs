/*
 * Names two ALS variants with fixed values 0 and 1.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public enum AlsVariants {
        AlsVariantVeml6030 = 0,
        AlsVariantAlsdpdoc1778Cl653Tr8 = 1
    }
}
