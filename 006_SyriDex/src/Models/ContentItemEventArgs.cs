/*
 * Event data that passes a single content item to handlers.
 */
using System;

namespace SyriDex.Models
{
    public class ContentItemEventArgs : EventArgs
    {
        public IContentItem ContentItem { get; set; }
    }
}
