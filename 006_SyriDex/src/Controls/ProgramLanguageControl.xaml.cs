/*
 * A user control that lets the user pick a programming language from a GridView and exposes the
 * pick through SelectedProgramLanguage. When the grid's selection changes, the handler records the
 * new item and restyles the item containers: a deselected item gets its unselected SVG icon and a
 * white background, and a newly selected one gets its selected icon and a blue background.
 * SetSelectedLanguageType lets callers preselect a language. It stores the language at once, then
 * after a short delay marks the matching container selected on the UI thread, which changes the
 * grid's selection.
 */
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;
using Sytavan.Edu.Models;
using LorveRix.Extensions;
using SyriDex.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.UI;

namespace SyriDex.Controls
{
    public sealed partial class ProgramLanguageControl : UserControl
    {
        /// <summary>
        /// Both colors are read from application resources when the control is created, and the
        /// cast requires each resource to be a Color.
        /// </summary>
        Color spkrWhite = (Color)Application.Current.Resources["sprk_white"];
        Color spkrBlue = (Color)Application.Current.Resources["sprk_blue_color"];


        public static readonly DependencyProperty ProgramLanguagesProperty =
            DependencyProperty.Register("ProgramLanguages",
                typeof(IEnumerable<ProgramLanguageHelperItem>),
                typeof(ProgramLanguageControl), null);

        public IEnumerable<ProgramLanguageHelperItem> ProgramLanguages
        {
            get => (IEnumerable<ProgramLanguageHelperItem>)GetValue(ProgramLanguagesProperty);
            set => SetValue(ProgramLanguagesProperty, value);
        }

        /// <summary>
        /// Defaults to PYTHON, so SelectedProgramLanguage has a value before any selection happens.
        /// </summary>
        private ProgramLanguageHelperItem _programLanguageHelperItem = ProgramLanguageHelper.PYTHON;
        public ProgramLanguageHelperItem SelectedProgramLanguage => _programLanguageHelperItem;

        public ProgramLanguageControl()
        {
            InitializeComponent();
        }
        private void ProgramLanguages_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            // The field is updated only when the grid has a ProgramLanguageHelperItem selected. If
            // the selection is cleared and SelectedItem is null, the previous language stays.
            if(sender is GridView gridView)
            {
                if (gridView.SelectedItem is ProgramLanguageHelperItem programLanguageHelperItem)
                {
                    _programLanguageHelperItem = programLanguageHelperItem;
                }
            }

            foreach (var removedItem in e.RemovedItems)
            {

                // ContainerFromItem gives no GridViewItem for items whose container is not
                // realized, so those items are skipped and keep their current look.
                if (programLanguagesGridView.ContainerFromItem(removedItem) is GridViewItem item)
                {
                    if (item.ContentTemplateRoot is FrameworkElement root)
                    {
                        if (root.FindName("programLanguageImage") is Image programLanguageImage)
                        {
                            if (removedItem is ProgramLanguageHelperItem programLanguage)
                            {
                                programLanguageImage.Source = new SvgImageSource(new Uri("ms-appx://" + programLanguage.UnselectedIcon));
                            }
                        }

                        if (root.FindName("programLanguageBoarder") is Border programLanguageBoarder)
                        {
                            if (removedItem is ProgramLanguageHelperItem)
                            {
                                programLanguageBoarder.Background = new SolidColorBrush(spkrWhite);
                            }
                        }
                    }
                }
            }

            // Added items are restyled after removed ones, mirroring the steps above with the
            // selected icon and the blue background.
            foreach (var addedItem in e.AddedItems)
            {
                if (programLanguagesGridView.ContainerFromItem(addedItem) is GridViewItem item)
                {
                    if (item.ContentTemplateRoot is FrameworkElement root)
                    {
                        if (root.FindName("programLanguageImage") is Image programLanguageImage)
                        {
                            if (addedItem is ProgramLanguageHelperItem programLanguage)
                            {
                                programLanguageImage.Source = new SvgImageSource(new Uri("ms-appx://" + programLanguage.SelectedIcon));
                            }
                        }

                        if (root.FindName("programLanguageBoarder") is Border programLanguageBoarder)
                        {
                            if (addedItem is ProgramLanguageHelperItem)
                            {
                                programLanguageBoarder.Background = new SolidColorBrush(spkrBlue);
                            }
                        }
                    }
                }
            }
        }

        public void SetSelectedLanguageType(ProgramLanguageHelperItem programLanguageHelperItem)
        {
            _programLanguageHelperItem = programLanguageHelperItem;

            // The wait runs on the thread pool so the caller is not blocked. All access to the
            // grid happens inside the enqueued lambda on the UI thread.
            Task.Run(async () =>
            {
                //needed to get the item containers in the UI
                await Task.Delay(100);

                await DispatcherQueue.EnqueueAsync(() =>
                {
                    // Every grid item is cast to ProgramLanguageHelperItem. Items are matched by
                    // their ProgramLanguage value rather than by reference, so an equal item from
                    // another list still finds its entry.
                    if (programLanguagesGridView.Items.FirstOrDefault(item => ((ProgramLanguageHelperItem)item).ProgramLanguage == programLanguageHelperItem.ProgramLanguage) is { } result)
                    {
                        if (programLanguagesGridView.ContainerFromItem(result) is GridViewItem gridViewItem)
                        {
                            // If no container exists yet, nothing gets selected, although the
                            // field already holds the new language.
                            gridViewItem.IsSelected = true;
                        }
                    }
                });
            }).ContinueWith((t) => t.HandleContinue("ProgramLanguageControl.SetSelectedLanguageType error"));
        }
    }
}
