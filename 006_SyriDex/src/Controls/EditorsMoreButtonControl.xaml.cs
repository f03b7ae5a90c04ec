using LorveRix;
using LorveRix.EduAnalytics;
using LorveRix.Manager;
using Sytavan.Edu.Models;
using SyriDex.Editors;
using SyriDex.ViewModels.Header;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;

namespace SyriDex.Controls
{
    /// <summary>
    /// More Button Control
    /// </summary>
    public sealed partial class EditorsMoreButtonControl : UserControl
    {
        /// <summary>
        /// Assigned after InitializeComponent, so x:Bind paths evaluated during initialization see
        /// a null view model; the flags only reach the menu through OneWay bindings once they
        /// change.
        /// </summary>
        private EditorsMoreButtonViewModel ViewModel;

        /// <summary>
        /// Construct
        /// </summary>
        public EditorsMoreButtonControl()
        {
            this.InitializeComponent();

            // Subscribed before the view model exists; a program type or language event raised
            // before it is assigned below would dereference a null ViewModel.
            EditorsCommunication.Instance.ProgramTypeLoadedEventHandler += ProgramTypeLoaded;
            EditorsCommunication.Instance.ProgramLanguageChangedEventHandler += ProgramLanguageChanged;

            ViewModel = new EditorsMoreButtonViewModel();

            this.Loaded += EditorsMoreButtonControl_Loaded;
            this.Unloaded += EditorsMoreButtonControl_Unloaded;
        }

        /// <summary>
        /// Deconstruct
        /// </summary>
        ~EditorsMoreButtonControl()
        {
            // Runs only from the finalizer, but the singleton's event delegates keep this control
            // reachable, so the finalizer does not run while these subscriptions remain.
            EditorsCommunication.Instance.ProgramTypeLoadedEventHandler -= ProgramTypeLoaded;
            EditorsCommunication.Instance.ProgramLanguageChangedEventHandler -= ProgramLanguageChanged;
        }

        private void EditorsMoreButtonControl_Loaded(object sender, RoutedEventArgs e)
        {
            EditorsCommunication.Instance.ProgramTypeLoadedEventHandler -= ProgramTypeLoaded;
            EditorsCommunication.Instance.ProgramLanguageChangedEventHandler -= ProgramLanguageChanged;
            EditorsCommunication.Instance.ProgramTypeLoadedEventHandler += ProgramTypeLoaded;
            EditorsCommunication.Instance.ProgramLanguageChangedEventHandler += ProgramLanguageChanged;
        }

        private void EditorsMoreButtonControl_Unloaded(object sender, RoutedEventArgs e)
        {
            EditorsCommunication.Instance.ProgramTypeLoadedEventHandler -= ProgramTypeLoaded;
            EditorsCommunication.Instance.ProgramLanguageChangedEventHandler -= ProgramLanguageChanged;
        }

        /// <summary>
        /// respond to different program type by changing help option text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="canvasType"></param>
        private void ProgramTypeLoaded(object sender, EduCanvasType canvasType)
        {
            // All three flags are cleared first so a canvas type outside the switch leaves every
            // type-specific entry hidden rather than keeping the previous type's entries.
            ViewModel.IsBlockProgram = false;
            ViewModel.IsTextProgram = false;
            ViewModel.IsDrawProgram = false;

            switch (canvasType)
            {
                case EduCanvasType.BLOCK:
                    ViewModel.IsBlockProgram = true;
                    break;
                case EduCanvasType.TEXT:
                    ViewModel.IsTextProgram = true;
                    break;
                case EduCanvasType.DRAW:
                    ViewModel.IsDrawProgram = true;
                    break;
            }

            // Derived here rather than in the view model, so it must be recomputed whenever the
            // three flags above change; Draw alone gives false.
            ViewModel.IsTextOrBlockProgram = ViewModel.IsBlockProgram || ViewModel.IsTextProgram;
        }

        /// <summary>
        /// respond to different program language by changing the convert options
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="programLanguage"></param>
        private void ProgramLanguageChanged(object sender, ProgramLanguage programLanguage)
        {
            // Each flag is compared independently, so a language other than Python or JavaScript
            // hides both convert entries.
            ViewModel.IsPythonProgram = programLanguage == ProgramLanguage.Python;
            ViewModel.IsJavaScriptProgram = programLanguage == ProgramLanguage.JavaScript;
        }

        /// <summary>
        /// Reset View Menu Item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetViewMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.StopProgram();
            EditorsCommunication.Instance.ResetView(e);
        }

        /// <summary>
        /// Auto-Format Code Menu Item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AutoFormatCodeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.StopProgram();
            EditorsCommunication.Instance.ReformatCode(e);
        }

        /// <summary>
        /// Clean-Up Blocks Menu Item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CleanUpBlocksMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.StopProgram();
            // Clean-up of blocks sends the same ReformatCode request as auto-format; which
            // behaviour results depends on the active canvas, since the two entries are shown for
            // block and text programs respectively.
            EditorsCommunication.Instance.ReformatCode(e);
        }

        /// <summary>
        /// Sensor Data Log Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SensorData_Clicked(object sender, RoutedEventArgs e)
        {
            this.StopProgram();
            EditorsCommunication.Instance.SensorData(e);
        }

        /// <summary>
        /// JavaScript Code Menu Item
        /// </summary>
        private void JavascriptCodeMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.StopProgram();
            EditorsCommunication.Instance.JavaScriptCode(e);
        }

        /// <summary>
        /// stop program immediately if program is running
        /// </summary>
        private void StopProgram()
        {
            // A no-op when nothing is running; the toggle is only sent while running, so calling
            // this twice cannot restart the program.
            if (RobotManager.Instance.IsProgramRunning)
            {
                // StartStop_Tapped is a toggle, which is why it is guarded by the running check.
                EditorsCommunication.Instance.StartStop_Tapped(null);
            }
        }

        /// <summary>
        /// open help center
        /// </summary>
        private void HelpMenuItem_Click(object sender, RoutedEventArgs e)
        {
            StopProgram();
            EditorsCommunication.Instance.Help(e);
        }

        /// <summary>
        /// Screen Library Menu Item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ScreenLibraryMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // Tracked before stopping, so the event is recorded even if stopping the program
            // throws.
            AnalyticsService.Instance.Track(new AnalyticsEvent() { EventName = "display library" });
            this.StopProgram();
            EditorsCommunication.Instance.ScreenLibrary(e);
        }

        /// <summary>
        /// Download Program Menu Item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadProgramMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.StopProgram();
            EditorsCommunication.Instance.DownloadProgram(e);
        }

        /// <summary>
        /// Convert to Python (Experimental) Menu Item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConvertToPythonMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.StopProgram();
            EditorsCommunication.Instance.ConvertToPython(e);
        }

        /// <summary>
        /// Convert to JavaScript Menu Item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConvertToJavaScriptMenuItem_Click(object sender, RoutedEventArgs e)
        {
            this.StopProgram();
            EditorsCommunication.Instance.ConvertToJavaScript(e);
        }
    }
}
