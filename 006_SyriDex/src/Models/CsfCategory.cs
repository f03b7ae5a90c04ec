/*
 * Top level of a two-level tree: a title over its subcategories.
 */
using System.Collections.Generic;

namespace SyriDex.Models
{
    public class CsfCategory
    {
        public string Title { get; set; }
        public List<CsfSubCategory> SubCategories { get; set; }
    }
}
