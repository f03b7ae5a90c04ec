/*
 * Boot reason codes. Only ColdBoot is pinned to 0, so the later members count up from it:
 * UnexpectedReset is 1 and ProcessorResetDueToWakeFromOffOnGpioInterrupt is 11.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public enum BootReasons
    {
        ColdBoot = 0,
        /// <summary>
        /// The numbering is implicit, so inserting or reordering a member here shifts every later
        /// value.
        /// </summary>
        UnexpectedReset,
        ApplicationResetDueToError,
        ApplicationResetForAFirmwareUpdate,
        ProcessorIsBootingFromSleep,
        ProcessorIsResettingForSomeNonErrorReason,
        UnknownBootReason,
        ProcessorResetDueToPinReset,
        ProcessorResetDueToWatchdogTimer,
        ProcessorResetDueToCpuLockup,
        ProcessorResetForProcessorSpecificReason,
        ProcessorResetDueToWakeFromOffOnGpioInterrupt
    };
}
