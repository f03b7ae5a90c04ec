/*
 * Adapts an EduProgram to the IContentItem card shape. Each getter reads ProgramData when it is
 * set; otherwise it falls back to the private title and image fields or to a neutral value such as
 * empty, false or -1, so one class serves both program cards and a card with no program. The
 * setters of Title, Description and the sharing flags write into ProgramData, so edits land in the
 * wrapped program. Without ProgramData, only Title and ImageUrl are kept; the other values are
 * dropped. Likes, paid content and progression are fixed values for every program card.
 */
using System.Collections.Generic;
using CommunityToolkit.WinUI;
using SyriDex.Extensions;
using Sytavan.Edu.Models;

namespace SyriDex.Models
{
    /// <summary>
    /// A program card. It shows the wrapped program; without one (the "create program" card) it
    /// shows the title and image it was given.
    /// </summary>
    public class ProgramItem : IContentItem
    {
        /// <summary>
        /// These fields are read only while ProgramData is null; once a program is attached, Title
        /// and ImageUrl ignore them.
        /// </summary>
        private string _title = string.Empty;
        private string _imageUrl = string.Empty;

        public EduProgram ProgramData { get; set; }

        public EditorProgram Program { get; set; }

        public string Title
        {
            get => ProgramData?.Title ?? _title;
            set
            {
                if (ProgramData != null)
                {
                    ProgramData.Title = value;
                }
                else
                {
                    _title = value;
                }
            }
        }

        public string Description
        {
            get => ProgramData?.Description ?? string.Empty;
            set
            {
                if (ProgramData != null)
                {
                    ProgramData.Description = value;
                }
            }
        }

        /// <summary>
        /// -1 marks a card without a program; otherwise the wrapped program's own id is returned.
        /// </summary>
        public long Id => ProgramData?.Id ?? -1;

        /// <summary>
        /// The platform id; -1 while the program has not been uploaded.
        /// </summary>
        public long CwistId => long.TryParse(ProgramData?.CwistId, out var cwistId) ? cwistId : -1;

        /// <summary>
        /// Mirrors CwistId. A CwistId of "1234" gives 1234 for both, while a null, empty,
        /// non-numeric or out-of-range value gives -1.
        /// </summary>
        public long PlatformId => CwistId;

        public string ImageUrl
        {
            get
            {
                if (ProgramData == null)
                {
                    return _imageUrl;
                }
                // A wrapped program with no image gets the placeholder. The setter only affects
                // cards without ProgramData, because this getter never reads _imageUrl once
                // ProgramData is set.
                return string.IsNullOrEmpty(ProgramData.PrioritizedImageUrl) ? "../Images/program_placeholder.png" : ProgramData.PrioritizedImageUrl;
            }
            set => _imageUrl = value;
        }

        /// <summary>
        /// Empty for a card without a program, because the null-conditional call yields null.
        /// </summary>
        public string DisplayDate => ProgramData?.ModifiedDate.GetLocalizedRelativeDateString() ?? string.Empty;

        public bool HasLikes => false;

        public long LikeCount => 0;

        public bool IsPaidContent => false;

        /// <summary>
        /// Local changes not yet on the platform.
        /// </summary>
        public bool ShowSyncIcon => ProgramData != null && ProgramData.SyncState != SyncState.Synced;

        public double Progression => 0;

        public string ProgressionText => string.Empty;

        public string ProgramTypeImage
        {
            get
            {
                if (ProgramData == null)
                {
                    return string.Empty;
                }
                // Any canvas type other than TEXT and DRAW falls to the block icon.
                switch (ProgramData.CanvasType)
                {
                    case EduCanvasType.TEXT:
                        return "../Images/canvas_type_card_icon_text.png";
                    case EduCanvasType.DRAW:
                        return "../Images/canvas_type_card_icon_draw.png";
                    default:
                        return "../Images/canvas_type_card_icon_block.png";
                }
            }
        }

        public string StatusIndicatorText
        {
            get
            {
                // A null ProgramData makes the switch value null, which falls to the default and
                // gives empty text.
                switch (ProgramData?.Status)
                {
                    case EduProgramStatus.PendingModeration:
                        return "in_review_status".GetLocalized();
                    case EduProgramStatus.Moderated:
                        return "public_status".GetLocalized();
                    case EduProgramStatus.Rejected:
                        return "rejected_status".GetLocalized();
                    case EduProgramStatus.Private:
                        return "private_status".GetLocalized();
                    default:
                        return string.Empty;
                }
            }
        }

        public string StatusIndicatorImage
        {
            get
            {
                // Moderated, any status not listed and a missing program all give the green dot;
                // StatusIndicatorVisible is false when there is no program.
                switch (ProgramData?.Status)
                {
                    case EduProgramStatus.PendingModeration:
                        return "../Images/sytavan_dot_yellow_small.png";
                    case EduProgramStatus.Rejected:
                        return "../Images/sytavan_dot_red_small.png";
                    case EduProgramStatus.Private:
                        return "../Images/sytavan_dot_grey_small.png";
                    default:
                        return "../Images/sytavan_dot_green_small.png";
                }
            }
        }

        public bool StatusIndicatorVisible => ProgramData != null;

        public bool HasProgram => ProgramData != null;

        public bool SharedWithTeacher
        {
            get => ProgramData?.SharedWithTeacher ?? false;
            set
            {
                if (ProgramData != null)
                {
                    ProgramData.SharedWithTeacher = value;
                }
            }
        }

        public bool SharedWithClassmates
        {
            get => ProgramData?.SharedWithClassmates ?? false;
            set
            {
                if (ProgramData != null)
                {
                    ProgramData.SharedWithClassmates = value;
                }
            }
        }

        /// <summary>
        /// A plain stored flag, unlike the sharing flags, which live in ProgramData.
        /// </summary>
        public bool ShareAllowed { get; set; }

        /// <summary>
        /// A card without a program gets a new empty list, so callers can enumerate without
        /// checking for null.
        /// </summary>
        public IEnumerable<ProgramRobot> ProgramRobots => ProgramData?.Robots() ?? new List<ProgramRobot>();
    }
}
