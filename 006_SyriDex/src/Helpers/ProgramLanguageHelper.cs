/*
 * Supplies the selectable programming languages as display items. Each item pairs a
 * ProgramLanguage value with an index, white and blue logo paths and a name from the Resources
 * map.
 */
using CommunityToolkit.WinUI;
using Sytavan.Edu.Models;
using System.Collections.Generic;

namespace SyriDex.Helpers
{
    public class ProgramLanguageHelper
    {
        public static List<ProgramLanguageHelperItem> GetProgramLanguageList()
        {
            // The list order matches the indices 0 and 1 given to the items.
            return new List<ProgramLanguageHelperItem>
            {
                PYTHON,
                JAVASCRIPT
            };
        }

        /// <summary>
        /// The getter builds a new item on every read, so two reads return different instances and
        /// the name is looked up again each time.
        /// </summary>
        public static ProgramLanguageHelperItem PYTHON { get => new ProgramLanguageHelperItem(ProgramLanguage.Python, 0, "/Images/python_logo_only_white.svg", "/Images/python_logo_only_blue.svg", "python".GetLocalized("Resources")); }

        public static ProgramLanguageHelperItem JAVASCRIPT { get => new ProgramLanguageHelperItem(ProgramLanguage.JavaScript, 1, "/Images/js_logo_only_white.svg", "/Images/js_logo_only_blue.svg", "javascript".GetLocalized("Resources")); }
    }
}
