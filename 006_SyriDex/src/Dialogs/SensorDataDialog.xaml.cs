/*
 * Displays sensor graphs for one program ID. The constructor loads that program's data into the
 * view model. Picking a session or clicking a graph button reloads the graph for the selected
 * session. The CSV button opens a download options dialog for that same session.
 */
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using SyriDex.Models;
using SyriDex.ViewModels.Graphing;
using System;

namespace SyriDex.Dialogs;

public sealed partial class SensorDataDialog : ContentDialogBase
{
    public SensorDataViewModel ViewModel = new SensorDataViewModel();

    public SensorDataDialog(string programId) : base(null, true)
    {
        InitializeComponent();

        // Caps the graph at 70% of the window height on every resize, so a tall graph stays inside
        // the dialog.
        SizeChanged += SensorDataDialog_SizeChanged;

        ViewModel.SetData(programId);
    }

    private void SensorDataDialog_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        GraphView.MaxHeight = App.CurrentWindow.Bounds.Height * 0.7;
    }

    private async void CsvDownload_Click(object sender, RoutedEventArgs e)
    {
        // The combo's selected index is mapped through the view model to a session index before
        // the options dialog is opened.
        await new SensorDownloadOptionsDialog(ViewModel.GetSessionIndex(SessionIndexCombo.SelectedIndex))
        {
            XamlRoot = this.XamlRoot
        }.ShowAsync();
    }

    private async void SessionIndexCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        await DispatcherQueue.EnqueueAsync(async () =>
        {
            // A null graph state is passed when the session changes, unlike a button click, which
            // passes the state it received.
            await ViewModel.SetGraphData(SessionIndexCombo.SelectedIndex, null);
        });
    }

    private void CloseDialog_Tapped(object sender, Microsoft.UI.Xaml.Input.TappedRoutedEventArgs e)
    {
        Dismiss();
    }

    private async void SensorGraphControl_GraphButtonClicked(object sender, GraphState state)
    {
        await DispatcherQueue.EnqueueAsync(async () =>
        {
            await ViewModel.SetGraphData(SessionIndexCombo.SelectedIndex, state);
        });
    }
}
