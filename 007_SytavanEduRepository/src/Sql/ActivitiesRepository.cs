/*
 * Keeps a local store of lessons, lesson details, challenges with their answers, reference lists
 * and per-feed paging tokens, all read and written through the one EF Core context held in _db.
 * Paged getters take one page by Skip/Take and attach the NextPage/PreviousPage of the DataPaging
 * row whose DataType matches the query; most getters log errors and return an empty or null result
 * instead of throwing. Upserts find a row by Id, add it when absent, or else copy the incoming
 * values onto the tracked row. The list upserts save item by item inside their own try blocks, so
 * a failing item is logged and the loop goes on. They then store the feed's paging token under its
 * DataType. The bulk deletes remove a feed's rows together with its paging token.
 */
using Newtonsoft.Json;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Sytavan.Edu.Repository.Sql
{
    /// <summary>
    /// Repository over the shared context; tracked queries here leave entities in _db, so later
    /// calls on the same instance can see and save them.
    /// </summary>
    public class ActivitiesRepository
    {
        /// <summary>
        /// The context every method reads and writes; no method disposes it.
        /// </summary>
        private readonly SytavanEduDatabaseContext _db;

        public ActivitiesRepository(SytavanEduDatabaseContext db)
        {
            _db = db;
        }

        #region Get
        /// <summary>
        /// Returns one zero-based page of challenges in workbook order. For pageIndex 2 and
        /// pageSize 25 it skips 50 rows and takes rows 51 to 75. Count is the size of this page,
        /// not the total. On any error Items and both tokens are null and Count is 0.
        /// </summary>
        public async Task<PageableResponse<EduChallenge>> GetMyWorkbookAsync(DataQuery dataQuery, int pageIndex = 0, int pageSize = 25)
        {
            List<EduChallenge> challenges;
            DataPagingToken dataToken;
            try
            {
                // Sort key: 1 for unfinished challenges (Progression below 100), 2 for finished
                // ones that are not self-assigned and have no ApprovedDate (a null IsSelfAssigned
                // counts as 0), 3 for the rest. Example: Progression 100, IsSelfAssigned null,
                // ApprovedDate null gives 2; the same with IsSelfAssigned 1 gives 3. Within a
                // group, lower progression comes first, then the most recently modified.
                string query = "SELECT * FROM Challenges ORDER BY " +
                                "CASE WHEN Progression < 100 THEN 1 " +
                                "  ELSE CASE " +
                                "         WHEN IFNULL(IsSelfAssigned, 0) != 1 AND ApprovedDate IS NULL THEN 2 " +
                                "         ELSE 3 " +
                                "       END " +
                                "END ASC, Progression ASC, ModifiedDate DESC";

                // This query is tracked and loads ChallengeAnswers, so the returned challenges and
                // answers stay attached to _db.
                challenges = await _db.Challenges
                                .FromSqlRaw(query)
                                .Include(p => p.ChallengeAnswers)
                                .Skip(pageIndex * pageSize)
                                .Take(pageSize)
                                .ToListAsync();

                // The includes make EF order the wrapped query by key, so the page is put back in
                // the order the raw query gives.
                var order = await _db.Challenges.FromSqlRaw(query).Skip(pageIndex * pageSize).Take(pageSize).Select(c => c.Id).ToListAsync();
                // Each challenge takes the position its Id has in the second, unincluded query's
                // list. An Id absent from that list gets -1 and sorts first.
                challenges = challenges.OrderBy(c => order.IndexOf(c.Id)).ToList();

                // Tokens are stored one per DataType, not per page, so the same NextPage and
                // PreviousPage come back whatever pageIndex is asked for. With no matching row
                // both are null.
                dataToken = await _db.DataPaging
                                .AsNoTracking()
                                .Where(d => d.DataType == dataQuery.DataType)
                                .FirstOrDefaultAsync();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "GetMyWorkbookAsync error");
                challenges = null;
                dataToken = null;
            }

            // Count falls back to 0 when the catch has set the list to null.
            return new PageableResponse<EduChallenge>
            {
                Count = challenges?.Count() ?? 0,
                Items = challenges,
                NextPage = dataToken?.NextPage,
                PreviousPage = dataToken?.PreviousPage,
            };
        }

        /// <summary>
        /// Sytavan feed page. No OrderBy is applied, so which lessons fall on a given page is left
        /// to the database. Errors give null Items, Count 0 and null tokens.
        /// </summary>
        public async Task<PageableResponse<EduLesson>> GetSytavanActivitiesAsync(DataQuery dataQuery, int pageIndex = 0, int pageSize = 25)
        {
            List<EduLesson> lessons;
            DataPagingToken dataToken;
            try
            {
                // Featured lessons without a CsfTag form the Sytavan feed. Lessons that have a
                // CsfTag are returned only by GetCsfActivitiesAsync.
                lessons = await _db.Lessons
                                .Where(lesson => lesson.Featured == true && lesson.CsfTag == null)
                                .Skip(pageIndex * pageSize)
                                .Take(pageSize)
                                .AsNoTracking()
                                .ToListAsync();

                // Same per-DataType token lookup as the workbook, using the caller's DataQuery.
                dataToken = await _db.DataPaging
                                .AsNoTracking()
                                .Where(d => d.DataType == dataQuery.DataType)
                                .FirstOrDefaultAsync();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "GetSytavanActivitiesAsync error");
                lessons = null;
                dataToken = null;
            }

            return new PageableResponse<EduLesson>
            {
                Count = lessons?.Count() ?? 0,
                Items = lessons,
                NextPage = dataToken?.NextPage,
                PreviousPage = dataToken?.PreviousPage,
            };
        }

        /// <summary>
        /// Community feed: lessons not featured and without a CsfTag. Paging, missing ordering and
        /// error handling match the Sytavan feed.
        /// </summary>
        public async Task<PageableResponse<EduLesson>> GetCommunityActivitiesAsync(DataQuery dataQuery, int pageIndex = 0, int pageSize = 25)
        {
            List<EduLesson> lessons;
            DataPagingToken dataToken;
            try
            {
                lessons = await _db.Lessons
                                .Where(lesson => lesson.Featured == false && lesson.CsfTag == null)
                                .Skip(pageIndex * pageSize)
                                .Take(pageSize)
                                .AsNoTracking()
                                .ToListAsync();
                // The token comes from the caller's DataType. This method does not check that it
                // is the community feed.
                dataToken = await _db.DataPaging
                                .AsNoTracking()
                                .Where(d => d.DataType == dataQuery.DataType)
                                .FirstOrDefaultAsync();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "GetCommunityActivitiesAsync error");
                lessons = null;
                dataToken = null;
            }


            return new PageableResponse<EduLesson>
            {
                Count = lessons?.Count() ?? 0,
                Items = lessons,
                NextPage = dataToken?.NextPage,
                PreviousPage = dataToken?.PreviousPage,
            };
        }

        /// <summary>
        /// Returns every lesson that has a CsfTag in one unpaged, tracked list, with no paging
        /// tokens. There is no try block here, so a database error reaches the caller.
        /// </summary>
        public async Task<PageableResponse<EduLesson>> GetCsfActivitiesAsync()
        {
            var lessons = await _db.Lessons.Where(p => p.CsfTag != null).ToListAsync();
            return new PageableResponse<EduLesson>
            {
                Count = lessons?.Count() ?? 0,
                Items = lessons,
                NextPage = null,
                PreviousPage = null,
            };
        }

        /// <summary>
        /// Loads every detail with this PlatformId, together with its DefaultProgram, untracked. It
        /// returns the first one, or null when there is none or the query failed.
        /// </summary>
        public async Task<EduLessonDetail> GetActivityDetailAsync(long platformId)
        {
            List<EduLessonDetail> lesson;
            try
            {
                lesson = await _db.LessonDetails
                                   .Include(l => l.DefaultProgram)
                                   .Where(lesson => lesson.PlatformId == platformId)
                                   .AsNoTracking()
                                   .ToListAsync();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "GetActivityDetailAsync error");
                lesson = null;
            }

            return lesson?.FirstOrDefault();
        }

        /// <summary>
        /// Looks up a challenge by CwistId with its answers, untracked. The result is null when
        /// nothing matches or the query throws.
        /// </summary>
        public async Task<EduChallenge> GetChallengeAsync(long cwistId)
        {
            EduChallenge challenge = null;
            try
            {
                challenge = await _db.Challenges
                                         .Where(lesson => lesson.CwistId == cwistId)
                                         .Include(c => c.ChallengeAnswers)
                                         .AsNoTracking()
                                         .FirstOrDefaultAsync();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "GetChallengeAsync error");
                challenge = null;
            }

            return challenge;
        }

        /// <summary>
        /// Finds the challenge linked to a source activity through EduChallengeLesson.
        /// FromSqlInterpolated sends platformId as a parameter. Because the WHERE tests a column of
        /// the joined table, challenges without a link row never match. With several links, the
        /// first row returned wins.
        /// </summary>
        public async Task<EduChallenge> GetChallengeByOriginalIdAsync(long platformId)
        {
            EduChallenge? challenge = null;
            try
            {
                challenge = await _db.Challenges
                                         .FromSqlInterpolated($"SELECT * FROM Challenges AS C LEFT JOIN EduChallengeLesson AS CL ON C.Id = CL.EduChallengeId WHERE CL.OriginalActivityId = {platformId}")
                                         .Include(c => c.ChallengeAnswers)
                                         .AsNoTracking()
                                         .FirstOrDefaultAsync();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "GetChallengeByOriginalIdAsync error");
                challenge = null;
            }

            return challenge;
        }

        #endregion

        #region Get Supported Resources

        /// <summary>
        /// Reference-list read. The result is never null: on error the exception is logged and an
        /// empty list is returned. The three getters below follow the same pattern.
        /// </summary>
        public async Task<List<EduGettingStarted>> GettingStartedAsync()
        {
            List<EduGettingStarted>? gettingStarteds = null;
            try
            {
                gettingStarteds = await _db.GettingStarteds.AsNoTracking().ToListAsync(); ;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "ActivityRepositiory.GettingStartedAsync Error");
                gettingStarteds = null;
            }

            return gettingStarteds ?? new List<EduGettingStarted>();
        }

        /// <summary>
        /// All school standards, untracked, or an empty list on failure.
        /// </summary>
        public async Task<List<EduSchoolStandard>> GetEduStandards()
        {
            List<EduSchoolStandard>? standards = null;
            try
            {
                standards = await _db.EduSchoolStandards.AsNoTracking().ToListAsync(); ;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "ActivityRepositiory.GetEduStandards Error");
                standards = null;
            }

            return standards ?? new List<EduSchoolStandard>();
        }

        /// <summary>
        /// All theme tags, untracked, or an empty list on failure.
        /// </summary>
        public async Task<List<EduThemeTag>> GetEduThemeTags()
        {
            List<EduThemeTag>? tags = null;
            try
            {
                tags = await _db.EduThemeTags.AsNoTracking().ToListAsync(); ;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "ActivityRepositiory.GetEduThemeTags Error");
                tags = null;
            }

            return tags ?? new List<EduThemeTag>();
        }

        /// <summary>
        /// All languages, untracked, or an empty list on failure.
        /// </summary>
        public async Task<List<EduLanguage>> GetEduLanguages()
        {
            List<EduLanguage>? languages = null;
            try
            {
                languages = await _db.EduLanguages.AsNoTracking().ToListAsync(); ;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "ActivityRepositiory.GetEduLanguages Error");
                languages = null;
            }

            return languages ?? new List<EduLanguage>();
        }
        #endregion

        #region Upsert

        /// <summary>
        /// Inserts or updates a lesson detail matched by Id and saves at once. There is no try
        /// block, so failures propagate. The returned object is the caller's instance; on update it
        /// is not the tracked entity.
        /// </summary>
        public async Task<EduLessonDetail> UpsertAsync(EduLessonDetail lessonDetail)
        {
            // Add or update lesson.
            var lesson = await _db.LessonDetails.FirstOrDefaultAsync(_lesson => _lesson.Id == lessonDetail.Id);
            if (lesson == null)
            {
                _db.LessonDetails.Add(lessonDetail);
            }
            else
            {
                // SetValues copies scalar properties onto the tracked row; navigation properties
                // such as DefaultProgram are not copied this way.
                _db.Entry(lesson).CurrentValues.SetValues(lessonDetail);
            }

            // Save
            await _db.SaveChangesAsync();

            return lessonDetail;
        }

        /// <summary>
        /// Inserts or updates a challenge by Id, loading its stored answers so new and known
        /// answers can be told apart. It saves once at the end and lets exceptions propagate.
        /// </summary>
        public async Task<EduChallenge> UpsertAsync(EduChallenge challenge)
        {
            var existing = await _db.Challenges
                                    .Include(c => c.ChallengeAnswers)
                                    .FirstOrDefaultAsync(_existing => _existing.Id == challenge.Id);
            if (existing == null)
            {
                _db.Challenges.Add(challenge);
            }
            else
            {
                // The challenge's own columns are copied first; answers are handled separately
                // below because SetValues does not touch collections.
                _db.Entry(existing).CurrentValues.SetValues(challenge);
                // Answers not stored yet carry the platform's Id, so they are added as new rows;
                // without this they would be taken for stored rows and updated.
                _db.ChallengeAnswers.AddRange(challenge.ChallengeAnswers?.Where(a => existing.ChallengeAnswers.All(e => e.Id != a.Id)) ?? []);
                // Swapping the collection makes the incoming list the challenge's answer set as EF
                // sees it when saving.
                existing.ChallengeAnswers = challenge.ChallengeAnswers;
            }

            // Save
            await _db.SaveChangesAsync();

            return challenge;
        }

        /// <summary>
        /// Saves a batch of challenges, then the batch's paging token. Each challenge is upserted
        /// and saved separately, so one failure is logged and skipped while the others are kept. A
        /// null token skips the token step.
        /// </summary>
        public async Task UpsertAsync(List<EduChallenge> challenges, DataPagingToken? dataPagingToken)
        {
            try
            {
                foreach (EduChallenge challenge in challenges)
                {
                    try
                    {
                        await UpsertAsync(challenge);
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "UpsertAsync challenge error");
                    }
                }

                if (dataPagingToken != null)
                {
                    // One token row per DataType: it is inserted the first time and overwritten
                    // after that.
                    var dataPaging = await _db.DataPaging.FirstOrDefaultAsync(d => d.DataType == dataPagingToken.DataType);
                    if (dataPaging == null)
                    {
                        _db.DataPaging.Add(dataPagingToken);
                    }
                    else
                    {
                        // The stored Id is copied onto the incoming token first, because SetValues
                        // would otherwise try to change the tracked row's key, which EF refuses.
                        dataPagingToken.Id = dataPaging.Id;
                        _db.Entry(dataPaging).CurrentValues.SetValues(dataPagingToken);
                    }
                    await _db.SaveChangesAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "UpsertAsync error");
            }
        }

        /// <summary>
        /// Adds or updates answers for one challenge. A null or empty list, or a challengeId with
        /// no stored challenge, returns without changes. Each answer is saved on its own, and a
        /// failing answer is logged without stopping the rest.
        /// </summary>
        public async Task UpsertAsync(List<EduChallengeAnswer> answers, long challengeId)
        {
            if (answers == null || answers.Count == 0) return;
            try
            {
                // Is the parent challenge there?
                if (await _db.Challenges.FirstOrDefaultAsync(_challenge => _challenge.Id == challengeId) == null) return;

                foreach (EduChallengeAnswer answer in answers)
                {
                    try
                    {
                        var existing = await _db.ChallengeAnswers.FirstOrDefaultAsync(_answer => _answer.Id == answer.Id);
                        if (existing == null)
                        {
                            // Only newly added answers are tied to challengeId. Updated ones take
                            // whatever ChallengeId the incoming answer carries, since SetValues
                            // copies it too.
                            answer.ChallengeId = challengeId;
                            _db.ChallengeAnswers.Add(answer);
                            await _db.SaveChangesAsync();
                        }
                        else
                        {
                            _db.Entry(existing).CurrentValues.SetValues(answer);
                            await _db.SaveChangesAsync();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "UpsertAsync answer error");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "UpsertAsync answers error");
            }
        }

        /// <summary>
        /// Inserts or updates a single lesson by Id and saves immediately; exceptions are not
        /// caught here.
        /// </summary>
        public async Task<EduLesson> UpsertAsync(EduLesson lesson)
        {
            // Add or update lesson.
            var existing = await _db.Lessons.FirstOrDefaultAsync(_lesson => _lesson.Id == lesson.Id);
            if (existing == null)
            {
                _db.Lessons.Add(lesson);
            }
            else
            {
                _db.Entry(existing).CurrentValues.SetValues(lesson);
            }

            // Save
            await _db.SaveChangesAsync();

            return lesson;
        }

        /// <summary>
        /// Batch version for lessons with the same steps as the challenge batch. Each lesson is
        /// saved as it is processed, so earlier lessons stay stored if a later one fails. The token
        /// is written only when it is not null.
        /// </summary>
        public async Task UpsertAsync(List<EduLesson> lessons, DataPagingToken dataPagingToken)
        {
            try
            {
                foreach (EduLesson lesson in lessons)
                {
                    try
                    {
                        // Add or update lesson.
                        var existing = await _db.Lessons.FirstOrDefaultAsync(_lesson => _lesson.Id == lesson.Id);
                        if (existing == null)
                        {
                            _db.Lessons.Add(lesson);
                            await _db.SaveChangesAsync();
                        }
                        else
                        {
                            _db.Entry(existing).CurrentValues.SetValues(lesson);
                            await _db.SaveChangesAsync();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "UpsertAsync lesson error");
                    }
                }

                if (dataPagingToken != null)
                {
                    var dataPaging = await _db.DataPaging.FirstOrDefaultAsync(d => d.DataType == dataPagingToken.DataType);
                    if (dataPaging == null)
                    {
                        _db.DataPaging.Add(dataPagingToken);
                    }
                    else
                    {
                        // Keeps the key unchanged before SetValues, as in the challenge batch.
                        dataPagingToken.Id = dataPaging.Id;
                        _db.Entry(dataPaging).CurrentValues.SetValues(dataPagingToken);
                    }
                    await _db.SaveChangesAsync();
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "UpsertAsync lessons error");
            }
        }

        /// <summary>
        /// Upserts school standards one at a time, each with its own save and its own catch. There
        /// is no paging token for reference lists.
        /// </summary>
        public async Task UpsertAsync(List<EduSchoolStandard> eduStandards)
        {
            try
            {
                foreach (EduSchoolStandard eduStandard in eduStandards)
                {
                    try
                    {
                        var existing = await _db.EduSchoolStandards.FirstOrDefaultAsync(standard => standard.Id == eduStandard.Id);
                        if (existing == null)
                        {
                            _db.EduSchoolStandards.Add(eduStandard);
                            await _db.SaveChangesAsync();
                        }
                        else
                        {
                            _db.Entry(existing).CurrentValues.SetValues(eduStandard);
                            await _db.SaveChangesAsync();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "UpsertAsync EduSchoolStandard error");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "UpsertAsync EduSchoolStandards error");
            }
        }

        /// <summary>
        /// Same per-item upsert and save for theme tags.
        /// </summary>
        public async Task UpsertAsync(List<EduThemeTag> eduThemeTags)
        {
            try
            {
                foreach (EduThemeTag eduThemeTag in eduThemeTags)
                {
                    try
                    {
                        var existing = await _db.EduThemeTags.FirstOrDefaultAsync(tag => tag.Id == eduThemeTag.Id);
                        if (existing == null)
                        {
                            _db.EduThemeTags.Add(eduThemeTag);
                            await _db.SaveChangesAsync();
                        }
                        else
                        {
                            _db.Entry(existing).CurrentValues.SetValues(eduThemeTag);
                            await _db.SaveChangesAsync();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "UpsertAsync EduThemeTag error");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "UpsertAsync EduThemeTags error");
            }
        }

        /// <summary>
        /// Same per-item upsert and save for languages.
        /// </summary>
        public async Task UpsertAsync(List<EduLanguage> eduLanguages)
        {
            try
            {
                foreach (EduLanguage eduLanguage in eduLanguages)
                {
                    try
                    {
                        var existing = await _db.EduLanguages.FirstOrDefaultAsync(language => language.Id == eduLanguage.Id);
                        if (existing == null)
                        {
                            _db.EduLanguages.Add(eduLanguage);
                            await _db.SaveChangesAsync();
                        }
                        else
                        {
                            _db.Entry(existing).CurrentValues.SetValues(eduLanguage);
                            await _db.SaveChangesAsync();
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, "UpsertAsync EduLanguage error");
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "UpsertAsync EduLanguages error");
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// Clears the Sytavan feed: the featured lessons without a CsfTag, their details, and the
        /// feed's paging token.
        /// </summary>
        public async Task DeleteAllSytavanLessonsAsync()
        {
            var paginationData = await _db.DataPaging
                                            .FirstOrDefaultAsync(p => p.DataType == DataManipulationType.SYTAVAN_LESSONS);

            if (paginationData != null)
            {
                // Remove only marks the token for deletion. It is written by the SaveChangesAsync
                // at the end, after the raw SQL has run, so a failing SQL command leaves the token
                // in place.
                _db.DataPaging.Remove(paginationData);
            }

            // Details are deleted first because their subquery finds PlatformIds in the Lessons
            // rows that the second statement deletes. In the other order the subquery would match
            // nothing and the details would remain.
            string sqlCommand = "DELETE FROM LessonDetails WHERE PlatformId IN (SELECT PlatformId FROM Lessons WHERE Featured=1 AND CsfTag IS NULL); " +
                                "DELETE FROM Lessons WHERE Featured = 1 AND CsfTag IS NULL;";
            // Raw SQL runs straight away and bypasses change tracking. Entities for these rows
            // already loaded into _db stay in memory.
            await _db.Database.ExecuteSqlRawAsync(sqlCommand);
            await _db.SaveChangesAsync();
        }

        /// <summary>
        /// Clears the community feed: lessons with Featured 0 and no CsfTag, their details, and the
        /// COMMUNITY_LESSONS token. It follows the same order as the Sytavan delete.
        /// </summary>
        public async Task DeleteAllCommunityLessons()
        {
            var paginationData = await _db.DataPaging
                                            .FirstOrDefaultAsync(p => p.DataType == DataManipulationType.COMMUNITY_LESSONS);

            if (paginationData != null)
            {
                _db.DataPaging.Remove(paginationData);
            }

            // Details are cleared first for the same reason as in the Sytavan delete: their
            // filter depends on Lessons rows that are removed next.
            string sqlCommand = "DELETE FROM LessonDetails WHERE PlatformId IN (SELECT PlatformId FROM Lessons WHERE Featured=0 AND CsfTag IS NULL); " +
                                "DELETE FROM Lessons WHERE Featured = 0 AND CsfTag IS NULL;";
            await _db.Database.ExecuteSqlRawAsync(sqlCommand);
            await _db.SaveChangesAsync();
        }

        /// <summary>
        /// Empties the whole Challenges table and removes the WORKBOOK token, which is saved after
        /// the SQL has run.
        /// </summary>
        public async Task DeleteWorkbookAsync()
        {
            var paginationData = await _db.DataPaging
                                            .FirstOrDefaultAsync(p => p.DataType == DataManipulationType.WORKBOOK);

            if (paginationData != null)
            {
                _db.DataPaging.Remove(paginationData);
            }

            string sqlCommand = "DELETE FROM Challenges;";
            await _db.Database.ExecuteSqlRawAsync(sqlCommand);
            await _db.SaveChangesAsync();
        }

        /// <summary>
        /// Removes one lesson by Id and does nothing when it is absent. Its LessonDetails rows are
        /// left untouched.
        /// </summary>
        public async Task DeleteAsync(long id)
        {
            var existing = await _db.Lessons.FirstOrDefaultAsync(_lesson => _lesson.Id == id);
            if (existing != null)
            {
                _db.Lessons.Remove(existing);
                await _db.SaveChangesAsync();
            }
        }

        /// <summary>
        /// Deletes a challenge matched by the given object's Id and returns how many challenges
        /// remain. The count is returned even when nothing was deleted. Example: with 5 stored and
        /// a match found, it returns 4.
        /// </summary>
        public async Task<int> DeleteAsync(EduChallenge challenge)
        {
            var existing = await _db.Challenges.FirstOrDefaultAsync(_challenge => _challenge.Id == challenge.Id);
            if (existing != null)
            {
                _db.Challenges.Remove(existing);
                await _db.SaveChangesAsync();
            }

            return await _db.Challenges.CountAsync();
        }

        /// <summary>
        /// RemoveRange enumerates the whole LessonDetails set, which loads every row into tracking
        /// and marks each one deleted. SaveChangesAsync then deletes them.
        /// </summary>
        public async Task DeleteAllLessonDetailsAsync()
        {
            _db.RemoveRange(_db.LessonDetails);

            // Save
            await _db.SaveChangesAsync();
        }
        #endregion
    }
}
