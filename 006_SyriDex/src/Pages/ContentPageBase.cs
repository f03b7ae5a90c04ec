using Microsoft.UI.Xaml.Navigation;
using System;
using System.ComponentModel;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using CommunityToolkit.Mvvm.Messaging;
using Sytavan.Edu.Helper;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Input;

namespace SyriDex.Pages
{
    public abstract class ContentPageBase : Page, INotifyPropertyChanged
    {

        public event PropertyChangedEventHandler? PropertyChanged;
        protected ContentPageBase()
        {
        }

        private double _itemWidth;
        public double ItemWidth
        {
            get => _itemWidth;
            set
            {
                // Only a changed value raises PropertyChanged, so setting the same size again
                // notifies no bindings.
                if (_itemWidth != value)
                {
                    _itemWidth = value;
                    try
                    {
                        // Exceptions thrown by handlers are swallowed, so sizing still completes.
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ItemWidth)));
                    }
                    catch { }
                }
            }
        }


        private double _itemHeight;
        public double ItemHeight
        {
            get => _itemHeight;
            set
            {
                if (_itemHeight != value)
                {
                    _itemHeight = value;
                    try
                    {
                        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ItemHeight)));
                    }
                    catch { }
                }
            }
        }
        protected void DetermineItemSize(GridView ContentItemGridView)
        {
            try
            {
                // Worked example: ActualWidth 800 gives 784 usable, 784 / 217 = 3.6, so 3 columns,
                // (784 - 96) / 3 ≈ 229.3 wide and 275.2 high.
                int gap = 32; // Define the spacing between items

                // Get the actual width of the GridView
                var effectiveGridWidth = (ContentItemGridView.ActualWidth - 16);

                // Define an estimated minimum width for each card (before adjustments)
                double estimatedCardWidth = 185 + gap;

                // Calculate the number of columns that can fit in the GridView
                int numColumns = (int)Math.Max((effectiveGridWidth / estimatedCardWidth), 1);

                // Calculate available space after accounting for gaps between columns
                double totalGapWidth = effectiveGridWidth - (numColumns * gap);

                // Set the final width for each item, distributing remaining space evenly
                ItemWidth = (totalGapWidth > 0 && numColumns > 0) ? (totalGapWidth / numColumns) : 1;
            }
            catch (Exception ex)
            {
                // On failure the width falls back to 225, and the 50 floor and height rule below
                // still apply.
                Logger.Instance.Error(ex, "Error getting default itemSize in MyProgramsPage", false);
                // Fallback width in case of an exception
                ItemWidth = 225;
            }

            // Ensure a minimum width to prevent cards from becoming too small
            if (ItemWidth < 50)
            {
                // A zero-width grid gives -16 usable and an ItemWidth of 1, which this floor
                // raises to 50.
                ItemWidth = 50;
            }

            // Set height proportionally to the width
            ItemHeight = (ItemWidth * 0.2) + ItemWidth;
        }
    }
}
