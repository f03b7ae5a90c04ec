// Stand-in for CommunityToolkit.WinUI.Lottie's LottieVisualSource (package not served): holds the
// animation's UriSource for an AnimatedVisualPlayer; it makes no animated visual (a renderer).
using Microsoft.UI.Composition;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace CommunityToolkit.WinUI.Lottie;

public partial class LottieVisualSource : DependencyObject, IAnimatedVisualSource
{
    public static readonly DependencyProperty UriSourceProperty = DependencyProperty.Register(nameof(UriSource), typeof(Uri), typeof(LottieVisualSource), new PropertyMetadata(null));

    public Uri UriSource { get => (Uri)GetValue(UriSourceProperty); set => SetValue(UriSourceProperty, value); }

    public IAnimatedVisual TryCreateAnimatedVisual(Compositor compositor, out object diagnostics)
    {
        diagnostics = null;
        return null;
    }
}
