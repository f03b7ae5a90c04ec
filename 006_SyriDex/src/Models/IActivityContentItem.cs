using System;
using Sytavan.Edu.Models;

namespace SyriDex.Models
{
    /// <summary>
    /// A card of the home feed: an activity or a program.
    /// </summary>
    public interface IActivityContentItem
    {
        long? Id { get; set; }
        string Title { get; set; }
        string ImageUrl { get; set; }
        DateTimeOffset? ModifiedDate { get; set; }
        string DisplayDate { get; }
        int LikeCount { get; }
        bool HasLikes { get; }
        bool IsPaidContent { get; set; }
        bool HasProgram { get; }
        EduCanvasType CanvasType { get; set; }
        string CanvasTypeImage { get; }
    }
}
