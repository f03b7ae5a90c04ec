// Stand-in for CommunityToolkit.WinUI.UI.Controls' Loading, DropShadowPanel, MarkdownTextBlock and
// InAppNotification (package not served): plain WinUI controls with the properties and events the app uses.
using System.Text.RegularExpressions;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;

namespace CommunityToolkit.WinUI.UI.Controls;

/// <summary>Shows its content only while IsLoading is true.</summary>
public partial class Loading : ContentControl
{
    public static readonly DependencyProperty IsLoadingProperty = DependencyProperty.Register(nameof(IsLoading), typeof(bool), typeof(Loading),
        new PropertyMetadata(false, (d, e) => ((Loading)d).Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed));

    public Loading() => Visibility = Visibility.Collapsed;

    public bool IsLoading { get => (bool)GetValue(IsLoadingProperty); set => SetValue(IsLoadingProperty, value); }
}

/// <summary>Holds its content; the shadow settings are kept for the renderer.</summary>
public partial class DropShadowPanel : ContentControl
{
    public static readonly DependencyProperty BlurRadiusProperty = DependencyProperty.Register(nameof(BlurRadius), typeof(double), typeof(DropShadowPanel), new PropertyMetadata(9.0));
    public static readonly DependencyProperty ShadowOpacityProperty = DependencyProperty.Register(nameof(ShadowOpacity), typeof(double), typeof(DropShadowPanel), new PropertyMetadata(1.0));

    public double BlurRadius { get => (double)GetValue(BlurRadiusProperty); set => SetValue(BlurRadiusProperty, value); }

    public double ShadowOpacity { get => (double)GetValue(ShadowOpacityProperty); set => SetValue(ShadowOpacityProperty, value); }
}

public class LinkClickedEventArgs : EventArgs
{
    public LinkClickedEventArgs(string link) => Link = link;

    public string Link { get; }
}

/// <summary>Shows the markdown text as plain text with its [text](url) links clickable.</summary>
public partial class MarkdownTextBlock : ContentControl
{
    private static readonly Regex LinkPattern = new(@"\[([^\]]*)\]\(([^)\s]+)[^)]*\)");

    public static readonly DependencyProperty TextProperty = DependencyProperty.Register(nameof(Text), typeof(string), typeof(MarkdownTextBlock),
        new PropertyMetadata(null, (d, e) => ((MarkdownTextBlock)d).Render((string)e.NewValue)));

    public event EventHandler<LinkClickedEventArgs> LinkClicked;

    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

    private void Render(string text)
    {
        var block = new TextBlock { TextWrapping = TextWrapping.Wrap };
        var at = 0;
        foreach (Match m in LinkPattern.Matches(text ?? ""))
        {
            block.Inlines.Add(new Run { Text = text[at..m.Index] });
            var link = new Hyperlink();
            link.Inlines.Add(new Run { Text = m.Groups[1].Value });
            var url = m.Groups[2].Value;
            link.Click += (s, e) => LinkClicked?.Invoke(this, new LinkClickedEventArgs(url));
            block.Inlines.Add(link);
            at = m.Index + m.Length;
        }
        block.Inlines.Add(new Run { Text = (text ?? "")[at..] });
        Content = block;
    }
}

/// <summary>Shows a text for a while, then hides itself.</summary>
public partial class InAppNotification : ContentControl
{
    public static readonly DependencyProperty ShowDismissButtonProperty = DependencyProperty.Register(nameof(ShowDismissButton), typeof(bool), typeof(InAppNotification), new PropertyMetadata(true));

    private int _shown;

    public InAppNotification() => Visibility = Visibility.Collapsed;

    public bool ShowDismissButton { get => (bool)GetValue(ShowDismissButtonProperty); set => SetValue(ShowDismissButtonProperty, value); }

    /// <summary>Shows the text; a positive duration (ms) hides it again unless another Show came in between.</summary>
    public async void Show(string text, int duration = 0)
    {
        var shown = ++_shown;
        Content = text;
        Visibility = Visibility.Visible;
        if (duration <= 0) return;
        await Task.Delay(duration);
        if (shown == _shown) Visibility = Visibility.Collapsed;
    }
}
