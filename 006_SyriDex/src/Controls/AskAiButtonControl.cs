/*
 * A WinUI button control that opens the AI view for the bot configuration from local user
 * settings, and swaps its icon between normal and disabled images as the button's enabled state
 * changes.
 */
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using SyriDex.Editors;
using SyriDex.ViewModels;
using Microsoft.UI.Xaml.Markup;

namespace SyriDex.Controls
{
    public sealed partial class AskAiButtonControl : UserControl
    {
        private AskAiViewModel ViewModel = new AskAiViewModel();

        public AskAiButtonControl()
        {
            this.InitializeComponent();
        }

        private void AskAiButton_Click(object sender, RoutedEventArgs e)
        {
            var bot = LorveRix.Helpers.LocalUserSettings.Instance.SytavanBotConfig;
            // A missing config or a disabled bot leaves the click with no effect.
            if (bot?.Enabled == true)
            {
                EditorsCommunication.Instance.ShowAI(bot);
            }
        }

        private void Button_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The new value of IsEnabled arrives boxed as a bool.
            ViewModel.ImageUrl = (bool)e.NewValue ? "ms-appx:///Images/ai_icon.svg" : "ms-appx:///Images/ai_icon_disabled.svg";
        }
    }
}
