/*
 * Holds a titled group of activity items plus two display flags for close and show-more controls.
 */
using System.Collections.Generic;

namespace SyriDex.Models
{
    public class ActivityCategoryItem
    {
        public string Title { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowMore { get; set; }
        public List<IActivityContentItem> Items { get; set; }
    }
}
