/*
 * Card data for a featured program. The date and like values derive from ModifiedDate and
 * ProgramItem, and the card icon is chosen from CanvasType.
 */
using System;
using SyriDex.Extensions;
using Sytavan.Edu.Models;

namespace SyriDex.Models
{
    public class FeaturedProgramContentItem : IActivityContentItem
    {
        public long? Id { get; set; }
        public string Title { get; set; }
        public string ImageUrl { get; set; }
        public DateTimeOffset? ModifiedDate { get; set; }
        public string DisplayDate => this.ModifiedDate?.GetLocalizedRelativeDateString() ?? "";
        /// <summary>
        /// Narrows the program item's long count to int, giving 0 without an item.
        /// </summary>
        public int LikeCount => (int)(this.ProgramItem?.LikeCount ?? 0);
        public bool HasLikes => this.LikeCount > 0;
        public bool IsPaidContent { get; set; }
        public IContentItem ProgramItem { get; set; }
        /// <summary>
        /// True exactly when a program item is attached.
        /// </summary>
        public bool HasProgram => this.ProgramItem != null;
        public EduCanvasType CanvasType { get; set; }
        public EditorProgramType ProgramType { get; set; }

        public string CanvasTypeImage
        {
            get
            {
                // Maps the canvas type to a packaged icon. DRAW gives the draw icon, while BLOCK
                // and any other unlisted value use the block icon.
                switch (this.CanvasType)
                {
                    case EduCanvasType.TEXT:
                        return "ms-appx:///Images/canvas_type_card_icon_text.png";
                    case EduCanvasType.DRAW:
                        return "ms-appx:///Images/canvas_type_card_icon_draw.png";
                    default:
                        return "ms-appx:///Images/canvas_type_card_icon_block.png";
                }
            }
        }
    }
}
