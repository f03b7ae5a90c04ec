/*
 * Takes red, green and blue components and a confidenceThreshold, all bytes from 0 to 255, on both
 * the void method and the Task method.
 */
using System.Threading.Tasks;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IGetColorIdentificationReportCommand
    {
        void GetColorIdentificationReport(byte red, byte green, byte blue, byte confidenceThreshold);
        Task GetColorIdentificationReportAsync(byte red, byte green, byte blue, byte confidenceThreshold);
    }
}
