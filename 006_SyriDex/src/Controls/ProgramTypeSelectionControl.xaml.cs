/*
 * Shows a bound collection of program types in a grid view, keeps the last chosen one, and raises
 * ProgramTypeSelected with its canvas type when the grid selection changes. The selection handler
 * also restyles realized item containers: removed items get their unselected icon and a white
 * background, and added items get their selected icon and a blue background.
 * SetSelectedProgramType stores a type at once, then after a short delay selects the matching
 * container on the UI thread.
 */
using CommunityToolkit.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Sytavan.Edu.Models;
using LorveRix.Extensions;
using SyriDex.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.UI;
namespace SyriDex.Controls
{
    public sealed partial class ProgramTypeSelectionControl : UserControl
    {
        /// <summary>
        /// SelectedProgramType returns this default until a selection happens or
        /// SetSelectedProgramType runs; passing null to that method stores null here.
        /// </summary>
        private ProgramType _programType = Helpers.ProgramTypeHelper.BLOCKS;
        /// <summary>
        /// Registered with null metadata, so the property has no default value and no change
        /// callback.
        /// </summary>
        public static readonly DependencyProperty ProgramTypesProperty = DependencyProperty.Register(
            nameof(ProgramTypes),
            typeof(IEnumerable<ProgramType>),
            typeof(ProgramTypeSelectionControl),
            null
        );
        public event EventHandler<ProgramTypeEventArgs> ProgramTypeSelected;
        public IEnumerable<ProgramType> ProgramTypes
        {
            get => (IEnumerable<ProgramType>)GetValue(ProgramTypesProperty);
            set => SetValue(ProgramTypesProperty, value);
        }

        public ProgramType SelectedProgramType => _programType;

        /// <summary>
        /// Both colors are read from application resources when the control is constructed; a
        /// missing key or a non-Color resource throws at that point.
        /// </summary>
        private Color spkrWhite = (Color)global::Microsoft.UI.Xaml.Application.Current.Resources["sprk_white"];
        private Color spkrBlue = (Color)global::Microsoft.UI.Xaml.Application.Current.Resources["sprk_blue_color"];

        public ProgramTypeSelectionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the SelectionChanged event for the ProgramTypes ListView.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">Event data for the event.</param>
        private void ProgramTypes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is GridView gridView)
            {
                // get selected item
                if (gridView.SelectedItem is ProgramType programType)
                {
                    this._programType = programType;
                    // The event carries only the canvas type; subscribers that need the whole
                    // object can read SelectedProgramType.
                    ProgramTypeSelected?.Invoke(this, new ProgramTypeEventArgs() { CanvasType = programType.CanvasType });
                }
            }

            // We know e.RemovedItems is not null, but the compiler doesn't.
            foreach (var item in e.RemovedItems!)
            {
                // ContainerFromItem gives null for an item with no realized container, so such
                // items are skipped and keep their current visuals.
                if (programTypesGridView.ContainerFromItem(item) is GridViewItem container)
                {
                    if (container.ContentTemplateRoot is FrameworkElement rootElement)
                    {
                        if (rootElement.FindName("programTypeImage") is Image img)
                        {
                            if (item is ProgramType programType)
                            {
                                img.Source = new BitmapImage(new Uri("ms-appx://" + programType.UnselectedIcon));
                            }
                        }
                        // Checked separately from the image, so a template without the image still
                        // gets its background reset.
                        if (rootElement.FindName("programTypeBoarder") is Border border && item is ProgramType)
                        {
                            border.Background = new SolidColorBrush(spkrWhite);
                        }
                    }
                }
            }

            // We know e.AddedItems is not null, but the compiler doesn't.
            foreach (var item in e.AddedItems!)
            {
                if (programTypesGridView.ContainerFromItem(item) is GridViewItem container)
                {
                    if (container.ContentTemplateRoot is FrameworkElement rootElement)
                    {
                        if (rootElement.FindName("programTypeImage") is Image img)
                        {
                            if (item is ProgramType programType)
                            {
                                img.Source = new BitmapImage(new Uri("ms-appx://" + programType.SelectedIcon));
                            }
                        }
                        if (rootElement.FindName("programTypeBoarder") is Border border && item is ProgramType)
                        {
                            border.Background = new SolidColorBrush(spkrBlue);
                        }
                    }
                }
            }
        }

        public void SetSelectedProgramType(ProgramType programType)
        {
            this._programType = programType;
            // A null type clears the stored value but leaves the grid's current selection as it
            // is.
            if (this._programType == null)
            {
                return;
            }
            // The task is discarded; a fault is handed to HandleContinue with a context message
            // instead of reaching the caller.
            _ = Task
                .Run(
                    async () =>
                    {
                        // The wait runs off the UI thread before work is queued back to it; if the
                        // container still does not exist afterwards, nothing is selected.
                        await Task.Delay(100);
                        // Items are matched by CanvasType, not by reference, and the cast throws
                        // if the grid holds anything other than ProgramType.
                        await this.DispatcherQueue.EnqueueAsync(() =>
                        {
                            // iterate over the projects grid and select the one that matches the programType
                            var projectType = programTypesGridView.Items
                                .FirstOrDefault(x => ((ProgramType)x).CanvasType == programType.CanvasType);

                            if (projectType != null)
                            {
                                var item = programTypesGridView.ContainerFromItem(projectType) as GridViewItem;
                                if(item != null)
                                {
                                    // Selection is set on the container instead of through the
                                    // grid's SelectedItem.
                                    item.IsSelected = true;
                                }
                            }
                        });
                    }
                )
                .ContinueWith((t) => t.HandleContinue("ProgramTypeSelectionControl.SetSelectedProgramType error"));

        }

    }
}
