/*
 * Maps each sort option to a localized display title, looked up by resource key on every call so
 * it follows the current language.
 */
using CommunityToolkit.WinUI;
using Sytavan.Edu.Models.Filtering;

namespace SyriDex.Extensions;

/// <summary>
/// Several options share a key: Oldest and MyProjectsOldest both use filter_date_oldest, and
/// InReviewStatus and MyInReviewProjectsStatus both use in_review_status, so a title cannot be
/// mapped back to one option. ByCreatedDate has its own key apart from the newest-date title.
/// Because the switch ends in a discard arm, any SortByType value without its own arm shows "---".
/// </summary>
public static class SortByTypeExtensions
{
    /// <summary>
    /// Popular and Featured share a title, and so do the My-projects and general date sorts; the
    /// sorts that send Popular's or Latest's platform order take its title. An unlisted value shows
    /// "---".
    /// </summary>
    public static string SortOptionTitle(this SortByType sortByType) =>
        sortByType switch
        {
            SortByType.Relevancy => "filter_relevancy".GetLocalized(),
            SortByType.Popular => "filter_featured".GetLocalized(),
            SortByType.Popularity => "filter_featured".GetLocalized(),
            SortByType.MostLiked => "filter_featured".GetLocalized(),
            SortByType.Featured => "filter_featured".GetLocalized(),
            SortByType.Latest => "filter_date_newest".GetLocalized(),
            SortByType.Oldest => "filter_date_oldest".GetLocalized(),
            SortByType.ByUpdatedDate => "filter_date_newest".GetLocalized(),
            SortByType.ByCreatedDate => "filter_date_created".GetLocalized(),
            SortByType.AlphaOrderAZ => "filter_alpha_az".GetLocalized(),
            SortByType.AlphaOrderZA => "filter_alpha_za".GetLocalized(),
            SortByType.FirstName => "first_name".GetLocalized(),
            SortByType.LastName => "filter_last_name".GetLocalized(),
            SortByType.LastTabletSignIn => "filter_last_tablet_sign_in".GetLocalized(),
            SortByType.PublicStatus => "public_status".GetLocalized(),
            SortByType.InReviewStatus => "in_review_status".GetLocalized(),
            SortByType.PrivateStatus => "private_status".GetLocalized(),
            SortByType.MyProjectsLatest => "filter_date_newest".GetLocalized(),
            SortByType.MyProjectsOldest => "filter_date_oldest".GetLocalized(),
            SortByType.InProgressStatus => "in_progress_status".GetLocalized(),
            SortByType.MyInReviewProjectsStatus => "in_review_status".GetLocalized(),
            SortByType.CompleteStatus => "complete".GetLocalized(),
            _ => "---"
        };
}
