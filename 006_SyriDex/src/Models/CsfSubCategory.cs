/*
 * Second level of the tree: a title over its list of lessons.
 */
using System.Collections.Generic;

namespace SyriDex.Models
{
    public class CsfSubCategory
    {
        public string Title { get; set; }
        public List<Lesson> Lessons { get; set; }
    }
}
