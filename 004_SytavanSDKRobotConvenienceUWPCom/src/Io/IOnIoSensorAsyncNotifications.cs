/*
 * Event-argument types for color-tap sensing: one reports the status of enabling the notification,
 * and the other carries a tap reading. Values come in through the constructor and are read-only
 * afterwards through private setters.
 */
using Sytavan.SDK.Robot.Convenience.UWP.API;
using System;

namespace Sytavan.SDK.Robot.Convenience.UWP.Commands.Io
{
    public sealed class ColorTapNotifyEventArgs : EventArgs
    {
        public byte Red { get; private set; }

        public byte Green { get; private set; }

        public byte Blue { get; private set; }

        public byte Confidence { get; private set; }

        public byte ColorClassificationId { get; private set; }

        public byte TapIntensity { get; private set; }

        public IResponseStatus ResponseStatus { get; private set; }

        /// <summary>
        /// Status comes first in the parameter list, followed by the six bytes in the same order as
        /// the properties. Each byte is stored as given, with no range or consistency check.
        /// </summary>
        public ColorTapNotifyEventArgs(IResponseStatus responseStatus, byte red, byte green, byte blue, byte confidence, byte colorClassificationId, byte tapIntensity)
        {
            this.Red = red;
            this.Green = green;
            this.Blue = blue;
            this.Confidence = confidence;
            this.ColorClassificationId = colorClassificationId;
            this.TapIntensity = tapIntensity;
            this.ResponseStatus = responseStatus;
        }
    }
    public sealed class EnableColorTapNotifyResponseEventArgs : EventArgs
    {
        public IResponseStatus ResponseStatus { get; private set; }

        public EnableColorTapNotifyResponseEventArgs(IResponseStatus responseStatus)
        {
            this.ResponseStatus = responseStatus;
        }
    }
}
