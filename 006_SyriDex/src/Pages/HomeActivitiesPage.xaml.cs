/*
 * Code-behind for the home activities page. The constructor only loads the XAML-defined interface,
 * and no other logic runs here.
 */
using CommunityToolkit.WinUI.UI;
using CommunityToolkit.WinUI.UI.Controls;
using Microsoft.UI;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using LorveRix.Helpers;
using Sytavan.Edu.Models;
using SyriDex.Helpers;
using SyriDex.ViewModels;
using Windows.Foundation;

namespace SyriDex.Pages
{
    public sealed partial class HomeActivitiesPage : Page
    {
        public HomeActivitiesPage()
        {
            InitializeComponent();
        }
    }
}
