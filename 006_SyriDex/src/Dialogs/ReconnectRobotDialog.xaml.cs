/*
 * Dialog offering to reconnect a robot: the constructor hands the robot type and name to its view
 * model, and after the dialog closes, callers read ReconnectRequested to tell a Reconnect click
 * from Close.
 */
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Sytavan.Edu.Models;
using SyriDex.ViewModels;

namespace SyriDex.Dialogs;

public sealed partial class ReconnectRobotDialog : ContentDialogBase
{
    public SyriDex.ViewModels.ReconnectRobotViewModel ViewModel = new SyriDex.ViewModels.ReconnectRobotViewModel();

    public bool ReconnectRequested { get; private set; }

    public ReconnectRobotDialog(RobotType robotType, string robotName) : base(null, true)
    {
        InitializeComponent();
        ViewModel.SetRobot(robotType, robotName);
    }

    private void Close_Click(object sender, RoutedEventArgs e)
    {
        Dismiss();
    }

    private void Reconnect_Click(object sender, RoutedEventArgs e)
    {
        // Set before dismissing, so the flag is already true once the dialog closes.
        ReconnectRequested = true;
        Dismiss();
    }
}
