/*
 * Event payload for a manufacturing-date reply. It holds the response status plus the date as
 * three raw numbers (a 16-bit year and byte month and day) rather than a DateTime, so no calendar
 * check happens here.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.SystemInfo
{
    public sealed class GetManufacturingDateResponseEventArgs : System.EventArgs
    {
        public ushort Year { get; private set; }

        public byte Month { get; private set; }

        public byte Day { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        public GetManufacturingDateResponseEventArgs(IResponseStatus responseStatus, ushort year, byte month, byte day)
        {
            this.Year = year;

            this.Month = month;

            this.Day = day;

            this.ResponseStatus = responseStatus;
        }
    }
}
