/*
 * Forwards each button click or keyboard-accelerator press to
 * EditorsCommunication.Instance.StartStop_Tapped, running it on the control's dispatcher queue. A
 * shared flag drops repeat presses for 250 ms after each forwarded one. The text foreground
 * follows the button's enabled state.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.WinUI;
using CommunityToolkit.WinUI.Helpers;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using SyriDex.Editors;
using SyriDex.Extensions;
using SyriDex.ViewModels.Header;

namespace SyriDex.Controls;

public sealed partial class StartStopButtonControl : UserControl
{
    /// <summary>
    /// True while a forwarded press is in its 250 ms window; presses then are dropped, not queued.
    /// </summary>
    private bool _programStartDelay;
    private Windows.UI.Color spkrBlack = (Windows.UI.Color)Application.Current.Resources["sprk_black_color"];
    private Windows.UI.Color spkrGrey = (Windows.UI.Color)Application.Current.Resources["sprk_grey_color"];
    private StartStopButtonViewModel ViewModel = new StartStopButtonViewModel();

    public StartStopButtonControl()
    {
        InitializeComponent();
        // Passes true on Loaded and false on Unloaded, tying the view model's status listening to
        // the control's lifetime.
        Loaded += (sender, e) => ViewModel.ListenForProgramRunningStatus(true);
        Unloaded += (sender, e) => ViewModel.ListenForProgramRunningStatus(false);
    }

    private async void Button_Click(object sender, RoutedEventArgs e)
    {
        await StartStopProgram(new EventArgs());
    }

    private void stButton_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        // NewValue is the new IsEnabled value: true picks the black resource colour, false the
        // grey, as hex.
        ViewModel.TextForeground = (bool)e.NewValue ? spkrBlack.ToHex() : spkrGrey.ToHex();
    }

    private async void KeyboardAccelerator_Invoked(KeyboardAccelerator sender, KeyboardAcceleratorInvokedEventArgs args)
    {
        await StartStopProgram(new EventArgs());
        // Marks the shortcut handled so it is not processed further.
        args.Handled = true;
    }

    private async Task StartStopProgram(EventArgs e)
    {
        await DispatcherQueue.EnqueueAsync(async () => {
            // The flag is only touched inside this dispatcher callback, so a second press within
            // 250 ms sees true and is skipped.
            if (!_programStartDelay)
            {
                _programStartDelay = true;
                EditorsCommunication.Instance.StartStop_Tapped(e);
                await Task.Delay(250);
                _programStartDelay = false;
            }
        }, DispatcherQueuePriority.Normal);
    }
}
