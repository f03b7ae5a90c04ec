using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;

namespace SyriDex.Extensions;

public static class TextBlockExtensions
{
    /// <summary>
    /// Lowers the font size in 0.5 steps from startingFontSize until the text fits within
    /// targetHeight, never going below minimumFontSize. The work is done on an off-screen copy, so
    /// the visible block is only set once, at the end.
    /// </summary>
    public static void ShrinkFontToNotExceedHeight(this TextBlock textBlock, double targetHeight, double startingFontSize, double minimumFontSize)
    {
        var textBlockCopy = new TextBlock
        {
            Text = textBlock.Text,
            Style = textBlock.Style,
        };

        // iterate from startingFontSize to minimumFontSize, stop as soon as the desired height has been achieved
        double newFontSize = startingFontSize;
        bool heightExceeded;
        do
        {
            // Set the font size of the copy
            textBlockCopy.FontSize = newFontSize;

            // Call measure and arrange to update the ActualHeight property
            textBlockCopy.Measure(new Size(textBlock.ActualWidth, Double.PositiveInfinity));
            // Arranging the copy at its desired size makes its ActualHeight reflect the
            // measurement taken at the original width.
            textBlockCopy.Arrange(new Rect(new Point(0, 0), textBlockCopy.DesiredSize));
            heightExceeded = textBlockCopy.ActualHeight > targetHeight;
            if (heightExceeded)
            {
                newFontSize -= 0.5;    //reduce the size in smaller steps
                // Once the size goes under the minimum it is clamped to that minimum and the loop
                // stops, even if the text still does not fit. For example, with start 12 and
                // minimum 11.2, the steps are 12, 11.5, then 11.2.
                if (newFontSize < minimumFontSize)
                {
                    newFontSize = minimumFontSize;
                    break;
                }
            }
        } while (heightExceeded);

        // Set the font size of the original text block to the new font size
        textBlock.FontSize = newFontSize;
    }
}
