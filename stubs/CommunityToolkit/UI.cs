// Stand-in for CommunityToolkit.WinUI.UI's GetVisual extension (package not served).
using Microsoft.UI.Composition;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Hosting;

namespace CommunityToolkit.WinUI.UI;

public static class UIElementExtensions
{
    public static Visual GetVisual(this UIElement element) => ElementCompositionPreview.GetElementVisual(element);
}
