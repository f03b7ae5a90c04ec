/*
 * Gives ten animatronic command classes their private DeviceId and CommandId constants through
 * partial declarations, so code in the other part of each class reads them by those names. All of
 * them use device 23, and their command ids all differ.
 */
namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Animatronic
{
    // Ids of the commands whose other partial half holds the code; chosen here, distinct within device 23.
    internal sealed partial class EnableHeadResetToZeroNotifyCommand
    {
        private const byte DeviceId = 23;
        /// <summary>
        /// The enable command and the notify it concerns sit on adjacent ids, 0x38 and 0x39.
        /// </summary>
        private const byte CommandId = 0x38;
    }

    internal sealed partial class HeadResetToZeroNotifyCommand
    {
        private const byte DeviceId = 23;
        private const byte CommandId = 0x39;
    }

    internal sealed partial class EnableIdleAnimationsCommand
    {
        private const byte DeviceId = 23;
        private const byte CommandId = 0x2C;
    }

    internal sealed partial class EnableLegActionNotifyCommand
    {
        private const byte DeviceId = 23;
        private const byte CommandId = 0x2A;
    }

    internal sealed partial class LegActionCompleteNotifyCommand
    {
        private const byte DeviceId = 23;
        private const byte CommandId = 0x26;
    }

    internal sealed partial class EnableTrophyModeCommand
    {
        private const byte DeviceId = 23;
        /// <summary>
        /// Setting trophy mode and reading it back likewise use the adjacent ids 0x1E and 0x1F.
        /// </summary>
        private const byte CommandId = 0x1E;
    }

    internal sealed partial class GetTrophyModeEnabledCommand
    {
        private const byte DeviceId = 23;
        private const byte CommandId = 0x1F;
    }

    internal sealed partial class GetHeadPositionCommand
    {
        private const byte DeviceId = 23;
        private const byte CommandId = 0x14;
    }

    internal sealed partial class GetLegPositionCommand
    {
        private const byte DeviceId = 23;
        private const byte CommandId = 0x16;
    }

    internal sealed partial class GetLegActionCommand
    {
        private const byte DeviceId = 23;
        /// <summary>
        /// GetLegAction at 0x25 is followed by LegActionCompleteNotify at 0x26; both report
        /// R2DoLegActions values.
        /// </summary>
        private const byte CommandId = 0x25;
    }
}
