/*
 * Picks the XAML template for each home list item: activity content without an Id is shown as the
 * see-more entry, content with an Id as an activity, and any other item gets the default
 * selection.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using SyriDex.Models;

namespace SyriDex.DataTemplates;
public class HomeItemDataTemplateSelector : DataTemplateSelector
{
    public DataTemplate ActivityItem { get; set; }
    public DataTemplate SeeMoreItem { get; set; }

    protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
    {
        if (item is IActivityContentItem content)
        {
            if (!content.Id.HasValue)
            {
                return SeeMoreItem;
            }
            return ActivityItem;
        }
        return base.SelectTemplateCore(item, container);
    }
}
