using System;
using Sytavan.Edu.Models.Filtering;

namespace SyriDex.Models
{
    /// <summary>
    /// The search, sort and filter chosen in the data manipulation control; null for none.
    /// </summary>
    public class QuerySubmittedEventArgs : EventArgs
    {
        public DataManipulation Manipulation { get; set; }
    }
}
