/*
 * Defines what a content card exposes, so lists can show lessons, challenges and programs through
 * one shape. ProgramItem is one implementation: it wraps an EduProgram and derives most of these
 * values from it.
 */
using System.Collections.Generic;
using Sytavan.Edu.Models;

namespace SyriDex.Models
{
    /// <summary>
    /// An item of a content list: a lesson, challenge or program, with what its card shows.
    /// </summary>
    public interface IContentItem
    {
        string Title { get; set; }
        string Description { get; set; }
        long Id { get; }
        /// <summary>
        /// In ProgramItem, CwistId and PlatformId are the same value, and both are -1 when the
        /// program has no platform id.
        /// </summary>
        long CwistId { get; }
        long PlatformId { get; }
        string ImageUrl { get; }
        string DisplayDate { get; }
        bool HasLikes { get; }
        long LikeCount { get; }
        bool IsPaidContent { get; }
        bool ShowSyncIcon { get; }
        double Progression { get; }
        string ProgressionText { get; }
        EditorProgram Program { get; set; }
        EduProgram ProgramData { get; set; }
        string ProgramTypeImage { get; }
        string StatusIndicatorText { get; }
        string StatusIndicatorImage { get; }
        bool StatusIndicatorVisible { get; }
        bool HasProgram { get; }
        bool SharedWithTeacher { get; set; }
        bool SharedWithClassmates { get; set; }
        bool ShareAllowed { get; set; }
        IEnumerable<ProgramRobot> ProgramRobots { get; }
    }
}
