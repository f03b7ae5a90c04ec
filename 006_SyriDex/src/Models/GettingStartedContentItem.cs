/*
 * Card data for a getting-started entry. The date text and like values derive from ModifiedDate
 * and the attached Lesson, and HasProgram is fixed at false.
 */
using System;
using Microsoft.UI.Xaml;
using SyriDex.Extensions;
using Sytavan.Edu.Models;

namespace SyriDex.Models
{
    public class GettingStartedContentItem : IActivityContentItem
    {
        public long? Id { get; set; }
        public string Title { get; set; }
        public string ImageUrl { get; set; }
        public DateTimeOffset? ModifiedDate { get; set; }
        public string DisplayDate => this.ModifiedDate?.GetLocalizedRelativeDateString() ?? "";
        /// <summary>
        /// Casts the attached item's long like count to int, giving 0 when none is attached.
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
                // Returns null when PlaceHolderImage is missing from the app resources or is not a
                // string.
                return Application.Current.Resources["PlaceHolderImage"] as string;
            }
        }
    }
}
