/*
 * Card data for an activity. Most values are set directly, while the date text, like count and
 * like flag are derived from ModifiedDate and the attached Lesson.
 */
using System;
using Microsoft.UI.Xaml;
using SyriDex.Extensions;
using Sytavan.Edu.Models;

namespace SyriDex.Models
{
    public class ActivityContentItem : IActivityContentItem
    {
        public long? Id { get; set; }
        public string Title { get; set; }
        public string ImageUrl { get; set; }
        public DateTimeOffset? ModifiedDate { get; set; }
        public string DisplayDate => this.ModifiedDate?.GetLocalizedRelativeDateString() ?? "";
        /// <summary>
        /// Narrows the lesson's long like count to int; with no lesson the count is 0.
        /// </summary>
        public int LikeCount => (int)(this.Lesson?.LikeCount ?? 0);
        public bool HasLikes => LikeCount > 0;
        public bool IsPaidContent { get; set; }
        public IContentItem Lesson { get; set; }
        public bool HasProgram => false;
        public EduCanvasType CanvasType { get; set; }

        public string CanvasTypeImage
        {
            get
            {
                // Gives null when the resource is missing or is not a string, and needs
                // Application.Current to be set.
                return Application.Current.Resources["PlaceHolderImage"] as string;
            }
        }
    }
}
