/*
 * Byte-valued response status codes, where zero means success; APICommandSender casts raw failure
 * bytes to these for its log text.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP
{
    public enum MRSPCodes : byte
    {
        Success = 0x00,
        BadDeviceId = 0x01,
        BadCommandId = 0x02,
        CommandNotYetImplemented = 0x03,
        CommandIsRestricted = 0x04,
        BadDataLength = 0x05,
        CommandFailed = 0x06,
        BadParameterValue = 0x07,
		Busy = 0x08,
    }
}
