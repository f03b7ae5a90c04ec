// Stand-in for CommunityToolkit.WinUI.Lottie's LottieVisualSource (package not served): holds the
// animation's UriSource for an AnimatedVisualPlayer and renders no Lottie file; a source with a
// UriSource gives a blank animated visual (an empty container visual, one second long), so a
// play runs to its end.
using System.Numerics;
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
        return UriSource == null ? null : new BlankVisual(compositor.CreateContainerVisual());
    }

    private sealed partial class BlankVisual(ContainerVisual root) : IAnimatedVisual
    {
        public Visual RootVisual => root;
        public TimeSpan Duration => TimeSpan.FromSeconds(1);
        public Vector2 Size => Vector2.One;
        public void Dispose() => root.Dispose();
    }
}
