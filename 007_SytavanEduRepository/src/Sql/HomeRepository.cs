/*
 * Builds the home screen feed from five independent queries and also maintains the getting-started
 * rows. Each query is wrapped in its own try, so a failure is logged and replaced by an empty
 * list. The exception is the getting-started query, whose failure or empty result makes the whole
 * feed null. The two recent lists fetch one row more than requested, which is used to set the
 * has-more flags and then trimmed.
 */
using Microsoft.EntityFrameworkCore;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;


namespace Sytavan.Edu.Repository.Sql
{
    public class HomeRepository
    {
        private readonly SytavanEduDatabaseContext _db;

        public HomeRepository(SytavanEduDatabaseContext db)
        {
            _db = db;
        }

        /// <summary>
        /// Defaults allow up to 9 featured lessons and 9 featured programs, and up to 5 recent
        /// challenges and 5 recent user programs.
        /// </summary>
        public async Task<HomeFeedResponse> GetHomeFeedAsync(int featuredLimit = 9, int userLimit = 5)
        {
            List<EduGettingStarted> gettingStarted;
            List<EduLesson> featuredLessons;
            List<EduProgram> featuredPrograms;
            List<EduChallenge> recentLessons;
            List<EduProgram> localRecentPrograms;

            //Gets the getting started items
            try {
                gettingStarted = await _db.GettingStarteds.AsNoTracking().ToListAsync();
            } catch(Exception ex) {
                Logger.Instance.Error(ex, "GetHomeFeedAsync gettingStarted error");
                // Null rather than an empty list; the check near the end turns this into a null
                // feed even when every other query succeeded.
                gettingStarted = null;
            }

            try {
                // Only featured lessons without a CsfTag are taken. Because no ordering is
                // applied, which ones fill the featuredLimit slots depends on database order.
                featuredLessons = await _db.Lessons.Where(l => l.Featured == true && l.CsfTag == null).Take(featuredLimit).AsNoTracking().ToListAsync();
            } catch (Exception ex) {
                Logger.Instance.Error(ex, "GetHomeFeedAsync featuredLessons error");
                featuredLessons = new List<EduLesson>();
            }

            try {
                // Both sides are cast to int, so the filter compares the enum's numeric value.
                // Ordering puts featured programs first (true sorts above false when descending),
                // then ascending Rank, then most recently modified.
                featuredPrograms = await _db.Programs.Where(p => (int)p.ProgramRequestType == (int)ProgramRequestType.SytavanPrograms && !p.IsTutorial)
                                        .OrderByDescending(p => p.IsFeatured)
                                        .ThenBy(p => p.Rank)
                                        .ThenByDescending(p => p.ModifiedDate)
                                        .Take(featuredLimit).AsNoTracking().ToListAsync();
            } catch (Exception ex) {
                Logger.Instance.Error(ex, "GetHomeFeedAsync featuredPrograms error");
                featuredPrograms = new List<EduProgram>();
            }

            // Adding 1 so we can test if we have more programs
            int localUserLimit = userLimit + 1;

            try {
                // The recent activities are challenges, newest ModifiedDate first, limited to
                // userLimit + 1 rows.
                recentLessons = await _db.Challenges.OrderByDescending(c => c.ModifiedDate).Take(localUserLimit).AsNoTracking().ToListAsync();
            } catch (Exception ex) {
                Logger.Instance.Error(ex, "GetHomeFeedAsync recentLessons error");
                recentLessons = new List<EduChallenge>();
            }

            try {
                // Include loads each user program's ProgramFile in the same query, so the returned
                // untracked entities carry it.
                localRecentPrograms = await _db.Programs.Where(p => (int)p.ProgramRequestType == (int)ProgramRequestType.MyPrograms).Include(p => p.ProgramFile)
                                                        .OrderByDescending(p => p.ModifiedDate)
                                                        .Take(localUserLimit).AsNoTracking().ToListAsync();                                         
            } catch (Exception ex) {
                Logger.Instance.Error(ex, "GetHomeFeedAsync recenPrograms error");
                localRecentPrograms = new List<EduProgram>();
            }

            //check if there are more recent programs
            bool hasMorePrograms = false;
            // Take caps the list at userLimit + 1, so at most one extra row exists. For example,
            // with userLimit 5 and six rows fetched, the flag is set and RemoveAt(5) drops the
            // sixth, oldest row, leaving five. With userLimit 0 the single fetched row is removed.
            if (localRecentPrograms.Count > userLimit)
            {
                hasMorePrograms = true;
                localRecentPrograms.RemoveAt(userLimit);
            }

            //check if there are more recent lessons
            bool hasMoreLessons = false;
            if (recentLessons.Count > userLimit)
            {
                hasMoreLessons = true;
                recentLessons.RemoveAt(userLimit);
            }

            // This check runs only after every other query has already executed, so their results
            // are discarded when there are no getting-started items.
            if(gettingStarted == null || gettingStarted.Count <= 0)
            {
                return null;
            }
            return new HomeFeedResponse()
            {
                HasMoreRecentPrograms = hasMorePrograms,
                HasMoreRecentLessons = hasMoreLessons,
                GettingStarted = gettingStarted,
                FeaturedActivities = featuredLessons,
                FeaturedPrograms = featuredPrograms,
                RecentActivities = recentLessons,
                RecentPrograms = localRecentPrograms
            };
        }

        /// <summary>
        /// Callers never see an exception. A failed lookup for one item is logged and that item is
        /// skipped, and a failure of the single final save is logged by the outer catch.
        /// </summary>
        public async Task UpsertAsync(IEnumerable<EduGettingStarted> gettingStarted)
        {
            try
            {
                // ToList materializes the sequence once before the loop, so a lazily evaluated
                // input is enumerated only a single time.
                foreach (EduGettingStarted item in gettingStarted.ToList())
                {
                    try
                    {
                        // The lookup is tracked so that SetValues on an existing row is detected
                        // by the final SaveChangesAsync.
                        EduGettingStarted o = await _db.GettingStarteds.FirstOrDefaultAsync(_item => _item.Id == item.Id);

                        if(o == null)
                        {
                            _db.GettingStarteds.Add(item);
                        }
                        else
                        {
                            _db.Entry(o).CurrentValues.SetValues(item);
                        }
                    }
                    catch(Exception ex)
                    {
                        Logger.Instance.Error(ex, "UpsertAsync gettingStarted error");
                    }
                }

                await _db.SaveChangesAsync();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "UpsertAsync gettingStarted general error");
            }
        }

        public async Task DeleteAsync(long id)
        {
            // A missing Id does nothing and skips the save.
            EduGettingStarted gettingStarted = await _db.GettingStarteds.FirstOrDefaultAsync(_item => _item.Id == id);

            if (gettingStarted != null)
            {
                _db.GettingStarteds.Remove(gettingStarted);
                await _db.SaveChangesAsync();
            }
        }
    }
}
