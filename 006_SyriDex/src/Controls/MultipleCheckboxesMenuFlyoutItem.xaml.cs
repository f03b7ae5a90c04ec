/*
 * A menu item that shows ShareCheckBox items in a templated ListView and forwards each checkbox
 * click to the matching item's Click.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using System.Collections.Generic;

namespace SyriDex.Controls;

public sealed partial class MultipleCheckboxesMenuFlyoutItem : MenuFlyoutItem
{

    public List<ShareCheckBox> ShareCheckBoxes = new List<ShareCheckBox>();


    public MultipleCheckboxesMenuFlyoutItem()
    {
        InitializeComponent();
    }


    private void MenuFlyoutItem_Loaded(object sender, RoutedEventArgs e)
    {
        var checkboxListView = (ListView)GetTemplateChild("CheckboxListView");
        // Bound once on Loaded, and a List raises no change notifications, so the list must be
        // filled beforehand; the cast needs a ListView named CheckboxListView in the template.
        checkboxListView.ItemsSource = ShareCheckBoxes;
    }

    private void CheckBox_Click(object sender, RoutedEventArgs e)
    {
        if (sender is CheckBox checkbox)
        {
            var shareCheckBox = checkbox.DataContext as ShareCheckBox;
            shareCheckBox?.Click();
        }
    }


}
