/*
 * Three status codes, CbSuccess, CbBusy and CbFsError, pinned to 0, 1 and 2 so their numbers stay
 * stable.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo {
    public enum ConfigBlockWriteCodes {
        CbSuccess = 0,
        CbBusy = 1,
        CbFsError = 2
    }
}
