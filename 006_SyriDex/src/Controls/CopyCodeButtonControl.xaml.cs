/*
 * Button control whose text and style are read again on each property access, for its markup to
 * bind to.
 */
namespace SyriDex.Controls;

using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

public sealed partial class CopyCodeButtonControl : UserControl
{
    /// <summary>
    /// Looks up the "copy_code" entry in the "Resources" resource map.
    /// </summary>
    public string CopyCodeButtonText => "copy_code".GetLocalized("Resources");
    
    public Style ButtonColor => (Style)Application.Current.Resources["ButtonPrimary"];

    public CopyCodeButtonControl()
    {
        InitializeComponent();
    }
}
