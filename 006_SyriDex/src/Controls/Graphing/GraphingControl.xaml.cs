using Microsoft.UI.Xaml.Controls;
using SyriDex.Models;
using SyriDex.ViewModels.Graphing;

namespace SyriDex.Controls.Graphing
{
    /// <summary>
    /// Live graph of the connected robot's sensor data while a program runs in the editors.
    /// </summary>
    public sealed partial class GraphingControl : UserControl
    {
        private GraphingViewModel ViewModel = new GraphingViewModel();

        public GraphingControl()
        {
            InitializeComponent();
        }

        public void StartGraphing(SensorGraphType graphType)
        {
            ViewModel.StartGraphing(graphType);
        }

        public void StopGraphing()
        {
            ViewModel.StopGraphing();
        }
    }
}
