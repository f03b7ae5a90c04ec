/*
 * Selects the bootloader (0x00) or the main application (0x01) for the JumpToProcessorApplication
 * commands.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public enum ApplicationIndexes {
        Bootloader = 0x00,
        MainApplication = 0x01
    }
}
