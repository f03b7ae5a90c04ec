using System;
using Sytavan.Edu.Models.Filtering;

namespace SyriDex.Models
{
    /// <summary>
    /// An entry of the main navigation: the menu item's tag, the page it opens, its title and the
    /// kind of data the page lists.
    /// </summary>
    public class NavigationPage
    {
        public string Tag { get; set; }
        public Type Page { get; set; }
        public string Title { get; set; }
        public DataManipulationType DataManipulationType { get; set; }
    }
}
