/*
 * A WinUI control that shows a grid of robots, lets the user select several, and swaps each item's
 * picture between its selected and unselected icon whenever the selection changes. Callers can
 * preselect robots by id; this runs after a short delay on the UI thread, and the resulting
 * selection change goes through the same icon-swapping handler. The current choice is read back as
 * a list of robots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using CommunityToolkit.WinUI;
using Sytavan.Edu.Models;
using LorveRix.Extensions;

namespace SyriDex.Controls
{
    public sealed partial class RobotSelectionControl
    {
        /// <summary>
        /// Robot types
        /// </summary>
        public static readonly DependencyProperty RobotTypesProperty =
            DependencyProperty.Register(nameof(RobotTypes), typeof(IEnumerable<ProgramRobot>), typeof(RobotSelectionControl), null);

        /// <summary>
        /// The dependency property is registered with null metadata, so it has no default value and
        /// no change callback.
        /// </summary>
        public IEnumerable<ProgramRobot> RobotTypes
        {
            get => (IEnumerable<ProgramRobot>)GetValue(RobotTypesProperty);
            set => SetValue(RobotTypesProperty, value);
        }
        
        public RobotSelectionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each selected item is cast directly, so any item in the grid that is not a ProgramRobot
        /// would throw here.
        /// </summary>
        public List<ProgramRobot> SelectedItems => robotGridView.SelectedItems.Select(r => (ProgramRobot)r).ToList();

        /// <summary>
        /// Runs in the background and returns at once, so the selection is not applied yet when
        /// this method returns.
        /// </summary>
        public void SetSelectedRobotTypes(List<ProgramRobot> robotTypes)
        {
            Task.Run(async () =>
            {
                // Waits 100 ms, then marshals the selection work onto the control's UI thread,
                // where the grid may be touched.
                await Task.Delay(100);
                await DispatcherQueue.EnqueueAsync(() =>
                {
                    robotTypes.ForEach(r =>
                    {
                        // Matches on RobotId rather than reference, so robot objects from a
                        // different list still find their grid item.
                        var item = robotGridView.Items.FirstOrDefault(item => ((ProgramRobot)item).RobotId == r.RobotId);
                        // ContainerFromItem yields no GridViewItem for items without a realized
                        // container, and such robots are left unselected.
                        if(robotGridView.ContainerFromItem(item) is GridViewItem gridViewItem)
                            gridViewItem.IsSelected = true;
                    });
                });
            }).ContinueWith(t => t.HandleContinue(nameof(RobotSelectionControl) + "." + nameof(SetSelectedRobotTypes) + " error"));
        }

        /// <summary>
        /// Deselected items are processed before newly selected ones. Each item's image is found by
        /// the name "robotImage" inside its template root, and items without a realized container
        /// are skipped.
        /// </summary>
        private void robotGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (var element in e.RemovedItems)
            {
                if (robotGridView.ContainerFromItem(element) is GridViewItem myGridViewItem)
                {
                    if (myGridViewItem.ContentTemplateRoot is FrameworkElement c)
                    {
                        // Try and get the image from that content
                        if (c.FindName("robotImage") is Image img)
                            if (element is ProgramRobot p)
                            {
                                // IsImageSvg chooses SvgImageSource over BitmapImage for the same
                                // path.
                                if (p.IsImageSvg)
                                {
                                    img.Source = new SvgImageSource(new Uri("ms-appx://" + p.UnselectedIcon));
                                }
                                else
                                {
                                    img.Source = new BitmapImage(new Uri("ms-appx://" + p.UnselectedIcon));
                                }
                            }
                    }
                }
            }

            foreach (var element in e.AddedItems)
            {
                // Get the GridViewItem that represents that added item
                if (robotGridView.ContainerFromItem(element) is GridViewItem myGridViewItem)
                {
                    // Get the root element of that GridViewItem
                    if (myGridViewItem.ContentTemplateRoot is FrameworkElement c)
                    {
                        // Try and get the image from that content
                        if (c.FindName("robotImage") is Image img)
                            if (element is ProgramRobot p)
                            {
                                // Same lookup as above, but shows the selected icon.
                                if (p.IsImageSvg)
                                {
                                    img.Source = new SvgImageSource(new Uri("ms-appx://" + p.SelectedIcon));
                                }
                                else
                                {
                                    img.Source = new BitmapImage(new Uri("ms-appx://" + p.SelectedIcon));
                                }
                            }
                    }
                }
            }
        }
    }
}
