using System;
using SyriDex.Models;
using Sytavan.Edu.Models.Filtering;

namespace SyriDex.Pages
{
    public sealed partial class ClasscodeActivities : global::SyriDex.Pages.ContentPageBase
    {
        /// <summary>
        /// Made on the first pointer entry and then kept. Enter and exit only change its
        /// FinalValue, so one animation object serves every card.
        /// </summary>
        private global::Microsoft.UI.Composition.SpringVector3NaturalMotionAnimation _springAnimation;
        
        /// <summary>
        /// Read from App.CurrentWindow when the page is built, so the window must exist before this
        /// page is created.
        /// </summary>
        private global::Microsoft.UI.Composition.Compositor _compositor = App.CurrentWindow.Compositor;
        
        private global::SyriDex.ViewModels.Classcode.ClasscodeActivitiesViewModel ViewModel = new global::SyriDex.ViewModels.Classcode.ClasscodeActivitiesViewModel();
        
        /// <summary>
        /// These texts are looked up once per page instance, so they stay in the language that was
        /// active when the page was created.
        /// </summary>
        private global::System.String ActivitiesText = CommunityToolkit.WinUI.StringExtensions.GetLocalized("lessons", "Resources");
        
        private global::System.String GettingStartedText = CommunityToolkit.WinUI.StringExtensions.GetLocalized("getting_started", "Resources");
        
        private global::System.String NoAssignedActivities = CommunityToolkit.WinUI.StringExtensions.GetLocalized("no_assigned_activities", "Resources");
        
        public ClasscodeActivities()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Getting-started items navigate with their Lesson, not with the item itself. An item of
        /// another type, or one without a Lesson, does nothing.
        /// </summary>
        private void ListView_ItemClick(object sender, Microsoft.UI.Xaml.Controls.ItemClickEventArgs e)
        {
            var clickedItem = e.ClickedItem as GettingStartedContentItem;

            if (clickedItem != null && clickedItem.Lesson != null)
            {
                this.Frame.Navigate(typeof(LessonStepsPage), clickedItem.Lesson);
            }
        }

        /// <summary>
        /// Scale sets all three axes from one value. For example, 1.02 grows the element by 2% and
        /// 1 returns it to full size.
        /// </summary>
        private void CreateOrUpdateSpringAnimation(float finalValue)
        {
            if (_springAnimation == null)
            {
                _springAnimation = _compositor.CreateSpringVector3Animation();
                _springAnimation.Target = "Scale";
            }
            _springAnimation.FinalValue = new System.Numerics.Vector3(finalValue);
        }

        /// <summary>
        /// Attach this handler only to UIElements, because the cast result is used without a null
        /// check.
        /// </summary>
        private void Element_PointerEntered(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            CreateOrUpdateSpringAnimation(1.02f);

            (sender as Microsoft.UI.Xaml.UIElement).StartAnimation(_springAnimation);
        }

        private void Element_PointerExited(object sender, Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            CreateOrUpdateSpringAnimation(1);

            (sender as Microsoft.UI.Xaml.UIElement).StartAnimation(_springAnimation);
        }

        private async void LocalRefreshClicked(object sender, EventArgs e)
        {
            await ViewModel.Refresh();
        }

        /// <summary>
        /// Only QuerySubmittedEventArgs carry a manipulation, and other arguments are ignored. The
        /// query always targets workbook data.
        /// </summary>
        void LocalQuerySubmitted(object sender, EventArgs e)
        {
            if (e is QuerySubmittedEventArgs args)
            {
                ViewModel.QuerySubmitted(new DataQuery()
                {
                    DataType = DataManipulationType.WORKBOOK,
                    DataManipulation = args.Manipulation
                });
            }
        }

        /// <summary>
        /// Passes the clicked item itself, unlike the getting-started list, which passes the item's
        /// Lesson.
        /// </summary>
        private void GridView_ItemClick(object sender, Microsoft.UI.Xaml.Controls.ItemClickEventArgs e)
        {
            var clickedItem = e.ClickedItem as IContentItem;

            if (clickedItem != null)
            {
                this.Frame.Navigate(typeof(LessonStepsPage), clickedItem);
            }
        }

        /// <summary>
        /// The grid takes 90% of the arranged height (800 gives 720) and is set before the base
        /// arrange runs.
        /// </summary>
        protected override Windows.Foundation.Size ArrangeOverride(Windows.Foundation.Size finalSize)
        {
            ContentItemGridView.Height = finalSize.Height * 0.9;
            return base.ArrangeOverride(finalSize);
        }

        private void ViewSizeChanged()
        {
            DetermineItemSize(ContentItemGridView);
        }

        /// <summary>
        /// The property pattern matches only a non-null Image. The placeholder is a file packaged
        /// with the app.
        /// </summary>
        private void ImageFailed(object sender, Microsoft.UI.Xaml.ExceptionRoutedEventArgs e)
        {
            if (sender is Microsoft.UI.Xaml.Controls.Image { } image)
            {
                image.Source = new Microsoft.UI.Xaml.Media.Imaging.BitmapImage(new Uri("ms-appx:///Images/program_placeholder.png"));
            }
        }

        /// <summary>
        /// Hides the getting-started section through the view model.
        /// </summary>
        private void CloseSection_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            ViewModel.SetGettingStartedEnabled(false);
        }
    }
}
