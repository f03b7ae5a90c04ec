/*
 * Acts as a process-wide message hub between the editors and the shell. One side calls a method
 * such as ReformatCode or SetToolBarState, and every handler attached to the matching event runs
 * with that argument. The only instance comes from a Lazy field behind a private constructor, so
 * all parties share Instance. Each method only raises its event after a null check, so a call with
 * no subscriber does nothing, and handlers run synchronously on the caller's thread.
 */
using Microsoft.UI.Xaml;
using Sytavan.Edu.Models;
using System;

namespace SyriDex.Editors
{
    /*
     * Use this for communications between editors and the shell
     */
    class EditorsCommunication
    {

        /// <summary>
        /// Events typed with bool or an enum carry a plain state value, while the RoutedEventArgs
        /// events carry the originating menu click unchanged.
        /// </summary>
        public event EventHandler<bool> EditorsLoadedEventHandler;
        public event EventHandler<bool> CanvasVisibleEventHandler;
        public event EventHandler<EventArgs> StartStopTappedEventHandler;
        public event EventHandler<EduCanvasType> ProgramTypeLoadedEventHandler;
        public event EventHandler<RoutedEventArgs> ResetViewMenuItemEventHandler;
        public event EventHandler<RoutedEventArgs> ReformatCodeMenuItemEventHandler;
        public event EventHandler<RoutedEventArgs> SensorDataMenuItemEventHandler;
        public event EventHandler<RoutedEventArgs> JavaScriptCodeEventHandler;
        public event EventHandler<RoutedEventArgs> HelpEventHandler;
        /// <summary>
        /// Raised by EditorBridge.setToolbarState after it has turned the editor's text flag into a
        /// bool.
        /// </summary>
        public event EventHandler<bool> SetToolBarStateHandler;
        public event EventHandler<RoutedEventArgs> ScreenLibraryMenuItemEventHandler;
        public event EventHandler<RoutedEventArgs> DownloadProgramEventHandler;
        public event EventHandler<RoutedEventArgs> ConvertToPythonEventHandler;
        public event EventHandler<RoutedEventArgs> ConvertToJavaScriptEventHandler;
        public event EventHandler<ProgramLanguage> ProgramLanguageChangedEventHandler;
        public event EventHandler<SytavanBotConfig> ShowAIEventHandler;

        // Public property to access the singleton instance
        public static EditorsCommunication Instance => lazy.Value;

        // Make the constructor private to prevent direct instantiation
        private EditorsCommunication()
        {
        }

        public void EditorsLoaded(bool loaded)
        {
            EditorsLoadedEventHandler?.Invoke(this, loaded);
        }

        public void CanvasVisible(bool visible)
        {
            CanvasVisibleEventHandler?.Invoke(this, visible);
        }

        /// <summary>
        /// When called without an argument, handlers receive null as their EventArgs.
        /// </summary>
        public void StartStop_Tapped(EventArgs e = null)
        {
            StartStopTappedEventHandler?.Invoke(this, e);
        }

        public void ProgramTypeLoaded(EduCanvasType e)
        {
            ProgramTypeLoadedEventHandler?.Invoke(this, e);
        }

        public void ProgramLanguageChanged(ProgramLanguage e)
        {
            ProgramLanguageChangedEventHandler?.Invoke(this, e);
        }

        /// <summary>
        /// Each menu method passes the click's RoutedEventArgs through as the event data, with no
        /// extra processing.
        /// </summary>
        public void ResetView(RoutedEventArgs e)
        {
            ResetViewMenuItemEventHandler?.Invoke(this, e);
        }

        public void ReformatCode(RoutedEventArgs e)
        {
            ReformatCodeMenuItemEventHandler?.Invoke(this, e);
        }

        public void SensorData(RoutedEventArgs e)
        {
            SensorDataMenuItemEventHandler?.Invoke(this, e);
        }

        public void JavaScriptCode(RoutedEventArgs e)
        {
            JavaScriptCodeEventHandler?.Invoke(this, e);
        }

        public void Help(RoutedEventArgs e)
        {
            HelpEventHandler?.Invoke(this, e);
        }

        public void SetToolBarState(bool enable)
        {
            SetToolBarStateHandler?.Invoke(this, enable);
        }

        public void ScreenLibrary(RoutedEventArgs e)
        {
            ScreenLibraryMenuItemEventHandler?.Invoke(this, e);
        }

        public void DownloadProgram(RoutedEventArgs e)
        {
            DownloadProgramEventHandler?.Invoke(this, e);
        }

        public void ConvertToPython(RoutedEventArgs e)
        {
            ConvertToPythonEventHandler?.Invoke(this, e);
        }

        public void ConvertToJavaScript(RoutedEventArgs e)
        {
            ConvertToJavaScriptEventHandler?.Invoke(this, e);
        }

        public void ShowAI(SytavanBotConfig sytavanBotConfig)
        {
            // The SytavanBotConfig reaches handlers as the same object reference.
            ShowAIEventHandler?.Invoke(this, sytavanBotConfig);
        }

        // Define lazy as a private static readonly field
        private static readonly Lazy<EditorsCommunication> lazy = new Lazy<EditorsCommunication>(() =>
        {
            // Lazy<T> in its default mode runs this factory once, even if Instance is first read
            // from several threads at the same time.
            return new EditorsCommunication();
        });
    }
}
