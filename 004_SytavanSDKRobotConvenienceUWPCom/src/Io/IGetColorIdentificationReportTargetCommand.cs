/*
 * Same four bytes as the untargeted call, red, green, blue and confidenceThreshold, followed by a
 * byte targetId on both forms.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IGetColorIdentificationReportTargetCommand
    {
        void GetColorIdentificationReport(byte red, byte green, byte blue, byte confidenceThreshold, byte targetId);
        Task GetColorIdentificationReportAsync(byte red, byte green, byte blue, byte confidenceThreshold, byte targetId);
    }
}
