/*
 * Code-behind for a page that only loads its XAML-defined content.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace SyriDex.Pages
{
    public sealed partial class RobotFramePage : Page
    {
        public RobotFramePage()
        {
            this.InitializeComponent();
        }
    }
}
