/*
 * Hosts the program editor control. On arrival it hands the passed EditorProgram to the editors
 * control and publishes the program's canvas type on the shared RobotManager singleton. On leaving
 * it stops any running program, cancels a pending load, unloads the editor and resets that canvas
 * type. When the editor reports a load error, the page logs it, shows a localized dialog for
 * corrupt or unsupported programs, then navigates back.
 */
using System;
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using LorveRix.Manager;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using SyriDex.Controls;
using SyriDex.Dialogs;
using SyriDex.Editors;
using SyriDex.Models;

namespace SyriDex.Pages;

public sealed partial class EditorsPage : Page
{
    public EditorsPage()
    {
        this.InitializeComponent();
    }

    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        if (e.Parameter is EditorProgram program)
        {
            // The canvas type is published only after the load call returns; with any other
            // parameter type nothing is loaded and the canvas type is left unchanged.
            await editors.SetProgram(program);
            RobotManager.Instance.CurrentCanvasType = program.ProgramFile.CanvasType;
        }

        base.OnNavigatedTo(e);
    }

    protected override async void OnNavigatedFrom(NavigationEventArgs e)
    {
        if (RobotManager.Instance.IsProgramRunning)
            RobotManager.Instance.StopProgram();

        // Cancelling before Unload lets an in-progress load stop instead of finishing against an
        // editor that is being torn down.
        editors.ProgramLoadCancellationTokenSource.Cancel();
        await editors?.Unload();
        // Resetting to default keeps other pages from seeing this editor's canvas type on the
        // shared manager.
        RobotManager.Instance.CurrentCanvasType = default;

        base.OnNavigatedFrom(e);
    }

    private async void editors_ProgramLoaded(object sender, EventArgs args)
    {
        if (args is EditorLoadEventArgs data && data.Error != EditorError.None)
        {
            Logger.Instance.Error($"EditorPage.editors_ProgramLoaded - Error loading program: {data}");

            switch (data.Error)
            {
                case EditorError.ProgramCorrupt:
                    await new ProgramLoadErrorDialog
                    {
                        XamlRoot = this.XamlRoot,
                        ErrorMessage = "invalid_program_error_body".GetLocalized()
                    }.ShowAsync();
                    break;
                case EditorError.ProgramUnsupported:
                    await new ProgramLoadErrorDialog
                    {
                        XamlRoot = this.XamlRoot,
                        ErrorMessage = string.Format("error_newer_program_version".GetLocalized(), "app_name".GetLocalized())
                    }.ShowAsync();
                    break;
            }

            // Runs for every error other than None, including errors that show no dialog.
            App.TryGoBack(this, typeof(MainNavigationPage));
        }
    }
}
