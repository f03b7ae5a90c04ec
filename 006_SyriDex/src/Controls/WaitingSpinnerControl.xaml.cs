/*
 * A user control that shows a waiting spinner and raises CloseButtonClicked when its button is
 * clicked. IsDismissable is exposed as a dependency property for its XAML.
 */
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using SyriDex.ViewModels;
using System;

namespace SyriDex.Controls;

public sealed partial class WaitingSpinnerControl : Microsoft.UI.Xaml.Controls.UserControl
{
    public event EventHandler CloseButtonClicked;

    public static readonly DependencyProperty IsDismissableProperty =
    DependencyProperty.Register(nameof(IsDismissable), typeof(bool), typeof(WaitingSpinnerControl),
       null);

    public bool IsDismissable
    {
        get => (bool)GetValue(IsDismissableProperty);
        set => SetValue(IsDismissableProperty, value);
    }

    /// <summary>
    /// Each control creates its own view model when it is built, and outside code can't replace it.
    /// </summary>
    private WaitingSpinnerViewModel ViewModel { get; set; } = new WaitingSpinnerViewModel();

    public WaitingSpinnerControl()
    {
        this.InitializeComponent();
    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
        // Only the event is raised here, and subscribers decide what closing means.
        CloseButtonClicked?.Invoke(this, EventArgs.Empty);
    }
}
