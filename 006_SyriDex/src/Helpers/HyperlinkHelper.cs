/*
 * Builds WinUI inline elements: a colored Hyperlink wrapping one Run, or a plain Run, ready to add
 * to a text element's Inlines.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;
using System;
using Windows.UI;

namespace SyriDex.Helpers
{
    // https://github.com/microsoft/WinUI-Gallery/blob/main/WinUIGallery/Helper/HyperlinkHelper.cs
    class HyperlinkHelper
    {
        public HyperlinkHelper()
        {
        }
        public Hyperlink CreateHyperLink(string text, string link, Color color)
        {
            Hyperlink hyperLink = new Hyperlink();
            Run run = new Run();

            Brush brush = new SolidColorBrush(color);

            // add link attribute
            run.Text = text;
            // new Uri throws UriFormatException for a relative or malformed link, before any
            // hyperlink is returned.
            hyperLink.NavigateUri = new Uri(link);
            // add text/ foreground color
            hyperLink.Inlines.Add(run);
            // The brush is set on the Hyperlink, and its Run inherits it because the Run sets no
            // foreground of its own.
            hyperLink.Foreground = brush;
            return hyperLink;
        }

        public Run CreateTextRun(string text)
        {
            return new Run()
            {
                Text = text
            };
        }
    }
}
