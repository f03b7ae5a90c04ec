/*
 * Declares only a public event whose payload is the color-identification report args type.
 */
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public interface IGetColorIdentificationReportResponse
    {
        event EventHandler<GetColorIdentificationReportResponseEventArgs> GetColorIdentificationReportResponseHandler;
    }
}
