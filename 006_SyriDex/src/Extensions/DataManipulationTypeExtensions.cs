/*
 * Chooses the sort options a listing offers, based on which kind of data the listing shows; the
 * array order is the order the options are offered in. Every named case except CSF_LESSONS puts
 * Relevancy first.
 */
using Sytavan.Edu.Models.Filtering;

namespace SyriDex.Extensions
{
    public static class DataManipulationTypeExtensions
    {
        /// <summary>
        /// A fresh array is built on every call, so a caller that reorders or edits the result does
        /// not affect the options later callers receive.
        /// </summary>
        public static SortByType[] GetSortOptions(this DataManipulationType dataManipulationType)
        {
            switch (dataManipulationType)
            {
                case DataManipulationType.MY_PROGRAMS:
                    return new SortByType[]
                    {
                        SortByType.Relevancy, SortByType.ByUpdatedDate, SortByType.ByCreatedDate
                    };
                // Community programs are the only case that offers MostLiked.
                case DataManipulationType.COMMUNITY_PROGRAMS:
                    return new SortByType[]
                    {
                        SortByType.Relevancy, SortByType.MostLiked, SortByType.ByUpdatedDate, SortByType.ByCreatedDate
                    };
                case DataManipulationType.TEACHERS:
                    return new SortByType[]
                    {
                        SortByType.Relevancy, SortByType.ByUpdatedDate, SortByType.ByCreatedDate, SortByType.Popularity
                    };
                // Alphabetical sorting is offered in both directions here and for WORKBOOK, but
                // not for the other listings.
                case DataManipulationType.SYTAVAN_PROGRAMS:
                    return new SortByType[]
                    {
                        SortByType.Relevancy, SortByType.Popularity, SortByType.AlphaOrderAZ, SortByType.AlphaOrderZA
                    };
                // Classmates are sorted by person fields and sign-in time rather than by created
                // or updated dates.
                case DataManipulationType.CLASSMATES:
                    return new SortByType[]
                    {
                        SortByType.Relevancy, SortByType.FirstName, SortByType.LastName, SortByType.LastTabletSignIn
                    };
                case DataManipulationType.WORKBOOK:
                    return new SortByType[]
                    {
                        SortByType.Relevancy, SortByType.AlphaOrderAZ, SortByType.AlphaOrderZA
                    };
                case DataManipulationType.CSF_LESSONS:
                    // CSF_LESSONS gets no sort options at all.
                    return new SortByType[0];

            }

            // Any value not handled above gets a one-element array holding default(SortByType),
            // which is the enum's zero value, not an empty array.
            return new SortByType[1];
        }
    }
}
