using CommunityToolkit.WinUI.Connectivity;
using Microsoft.EntityFrameworkCore;
using LorveRix.EduAnalytics;
using LorveRix.Helpers;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Models.Filtering;
using Sytavan.Edu.Repository.Api;
using Sytavan.Edu.Repository.Extensions;
using System.Diagnostics.CodeAnalysis;
using System.Net;

namespace Sytavan.Edu.Repository.Sql
{
    public class ProgramRepository
    {
        private readonly SytavanEduDatabaseContext _db;


        public ProgramRepository(SytavanEduDatabaseContext db)
        {
            _db = db;
        }

        /// <summary>
        /// Fetches all programs asynchronously
        /// 
        /// Encapsulates the query and data retrieval of the same data in different methods
        /// </summary>
        private async Task<List<EduProgram>> GetAllMyPrograms()
        {
            // Only MyPrograms rows count, so names of Sytavan, shared or challenge programs never
            // clash with a new name.
            var query = _db.Programs.Where(p => p.ProgramRequestType == ProgramRequestType.MyPrograms).Include(p => p.ProgramFile);
            var result = await query.AsNoTracking().ToListAsync();
            result.ForEach(p => {
                if (p.ProgramFile != null)
                {
                    // The navigation is restored by hand on every read so callers of the file
                    // alone see the robots; the query is untracked, so this assignment is never
                    // saved back.
                    p.ProgramFile.Robots = p.EduRobots;
                }
            });

            return result;
        }


        /// <summary>
        /// Share Fast Class Program
        /// Uses SharedWithClassmates and SharedWithTeacher to share the program 
        /// </summary>
        /// <param name="programData"></param>
        /// <returns></returns>
        public async Task ShareProgramAsync(EduProgram programData)
        {
           
            // Null input is logged and dropped; nothing is thrown and the caller cannot tell this
            // from a platform failure.
            if(programData == null)
            {
                Logger.Instance.Error($"Failed to share Fast Class Program - program data is null");
                return;
            }

            EduClassCode? fastClassCode = LocalUserSettings.Instance.UserClassCode;

            // Sharing needs a class code from local settings; without one no request is made and
            // the local sharing flags stay unchanged.
            if (string.IsNullOrEmpty(fastClassCode?.ClassCode))
            {
                Logger.Instance.Error($"Failed to share Fast Class Program (no fast class code): {programData.CwistId} WithTeacher: {programData.SharedWithTeacher} WithClassmates: {programData.SharedWithClassmates}");
                return;
            }

            bool success = await SytavanEduApiService.Instance.Programs.ShareProgramAsync(fastClassCode?.ClassCode, programData); ;

            // The local flags are only written after the platform accepted the share, so local
            // state never claims sharing the platform rejected.
            if(!success)
            {
                Logger.Instance.Error($"Failed to share Fast Class Program: {programData.CwistId} WithTeacher: {programData.SharedWithTeacher} WithClassmates: {programData.SharedWithClassmates}");
                return;
            }

            // Update the program 
            await UpdateProgramSharing(programData);

        }

        /// <summary>
        /// Gets my programs asynchronously given a query and capability to page
        /// </summary>
        /// <param name="dataQuery">the query (search string and requested DataType)</param>
        /// <param name="pageIndex">the index in the query (optional)</param>
        /// <param name="pageSize">the amount of records to retrieve (optional)</param>
        /// <returns></returns>
        public async Task<PageableResponse<EduProgram>> GetMyProgramsAsync(DataQuery dataQuery, int pageIndex = 0, int pageSize = 25)
        {
            return await GetProgramsByTypeAsync(dataQuery, ProgramRequestType.MyPrograms, pageIndex, pageSize, true);
        }

        /// <summary>
        /// Gets Sytavan programs asynchronously given a query and capability to page
        /// </summary>
        /// <param name="dataQuery">the query (search string and requested DataType)</param>
        /// <param name="pageIndex">the index in the query (optional)</param>
        /// <param name="pageSize">the amount of records to retrieve (optional)</param>
        /// <returns></returns>
        public async Task<PageableResponse<EduProgram>> GetSytavanProgramsAsync(DataQuery dataQuery, int pageIndex = 0, int pageSize = 25)
        {
            return await GetProgramsByTypeAsync(dataQuery, ProgramRequestType.SytavanPrograms, pageIndex, pageSize, false);
        }

        /// <summary>
        /// Gets programs asynchronously given a type, query and capability to page
        /// </summary>
        /// <param name="dataQuery">the query (search string and requested DataType)</param>
        /// <param name="programRequestType">the program type requested</param>
        /// <param name="pageIndex">the index in the query (optional)</param>
        /// <param name="pageSize">the amount of records to retrieve (optional)</param>
        /// <param name="sortDescending">sorts the query in descending order by modified date</param>
        /// <returns>PageableResponse containing EduProgram or null on exception</returns>
        public async Task<PageableResponse<EduProgram>> GetProgramsByTypeAsync(DataQuery dataQuery, ProgramRequestType programRequestType, int pageIndex = 0, int pageSize = 25, bool sortDescending = false)
        {
            List<EduProgram>? programs;
            DataPagingToken? pagination;

            try
            {
                // Skip uses pageIndex * pageSize, so page 2 with size 25 starts at row 50; the
                // product is not guarded against int overflow.
                if (sortDescending)
                    programs = await _db.Programs.Where(p => (int)p.ProgramRequestType == (int)programRequestType).Include(p => p.ProgramFile).OrderByDescending(p => p.ModifiedDate).Skip(pageIndex * pageSize).Take(pageSize).AsNoTracking().ToListAsync();
                else
                    programs = await _db.Programs.Where(p => (int)p.ProgramRequestType == (int)programRequestType).Include(p => p.ProgramFile).Skip(pageIndex * pageSize).Take(pageSize).AsNoTracking().ToListAsync();

                programs.ForEach(p => {
                    if (p.ProgramFile != null)
                    {
                        p.ProgramFile.Robots = p.EduRobots;
                    }
                });

                // The paging token is looked up by the query's DataType, not by
                // programRequestType, so the two must be kept consistent by the caller.
                pagination = await _db.DataPaging.Where(d => (int)d.DataType == (int)dataQuery.DataType).AsNoTracking().FirstOrDefaultAsync();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "GetProgramsByTypeAsync error");
                programs = null;
                pagination = null;
            }

            return new PageableResponse<EduProgram>()
            {
                Count = programs?.Count() ?? 0,
                Items = programs,
                NextPage = pagination?.NextPage,
                PreviousPage = pagination?.PreviousPage
            };
        }

        /// <summary>
        /// Checks all local programs asynchronously and updates the ones in need of an update (PendingUpload state)
        /// 
        /// To limit the duration of this method with a lot of programs locally store a temporary state for the programs that have been validated
        /// (if failed retry amount higher than x -> declare critical error and hide in UI)
        /// </summary>
        public async Task<bool> SyncProgramChangesAsync()
        {
            // Without a signed-in user nothing is touched and false is returned; true only means
            // the loop ran, not that every program synced.
            if (!AccountManager.Instance.IsAuthenticated)
                return false;

            var allPrograms = await GetProgramsNeedingPlatformUpdateAsync();
            Logger.Instance.Debug($"SyncProgramChangesAsync: {allPrograms.Count}");
            foreach (var toBeSyncedFile in allPrograms)
            {
                switch (toBeSyncedFile.SyncState)
                {
                    // A failed create is retried once after dropping the server id, so a
                    // half-created platform copy is deleted and a fresh POST is made.
                    case SyncState.CreatePendingUpload:
                        var programResult = await UploadSingleProgram(toBeSyncedFile, null, false);
                        
                        if (programResult.Success)
                            continue;

                        Logger.Instance.Debug($"Error syncing program, try delete/re-create: errorCode: {programResult.Error?.Code} HttpStatus: {programResult.Error?.HttpStatus} Message: {programResult.Error?.Message}");
                        // The old platform copy is deleted first so the second upload does not
                        // leave a duplicate; a failed delete is only logged and the retry goes
                        // ahead.
                        if (!string.IsNullOrEmpty(toBeSyncedFile.CwistId))
                        {
                            var deleteResponse = await SytavanEduApiService.Instance.Programs.DeleteByCwistIdAsync(toBeSyncedFile.CwistId);
                            if (deleteResponse?.IsSuccessful != true)
                            {
                                Logger.Instance.Debug($"Delete Program with PENDING_UPLOAD IsSuccessful: {deleteResponse?.IsSuccessful ?? false} HttpCode: {deleteResponse?.HttpCode ?? 0}");
                            }
                            
                        }
                        // Clearing the id makes IsUploaded false for the retry, assuming
                        // IsUploaded derives from CwistId, so UploadSingleProgram takes the POST
                        // path.
                        toBeSyncedFile.CwistId = null;

                        programResult = await UploadSingleProgram(toBeSyncedFile, null, false);
                        if (programResult.Success)
                            continue;

                        Logger.Instance.Debug($"Error syncing program 2nd attempt: errorCode: {programResult.Error?.Code} HttpStatus: {programResult.Error?.HttpStatus} Message: {programResult.Error?.Message}");

                        // After two failures the program is stored back as pending with a new
                        // modified date so the next sync run tries it again.
                        toBeSyncedFile.SyncState = SyncState.CreatePendingUpload;
                        toBeSyncedFile.ModifiedDate = DateTimeOffset.Now;
                        await UpsertAsync(toBeSyncedFile);
                        
                        continue;
                    case SyncState.LocalDeleteIsPendingUpload:
                        // A program never uploaded has nothing to delete on the platform; it is
                        // skipped here and stays in the pending-delete state.
                        if (!toBeSyncedFile.IsUploaded)
                            continue;

                        var deleteResult = await SytavanEduApiService.Instance.Programs.DeleteByCwistIdAsync(toBeSyncedFile.CwistId);
                        // NotFound and Unauthorized are treated as done, since there is no
                        // platform copy this user can remove.
                        if (deleteResult?.IsSuccessful == true || deleteResult?.HttpCode == HttpStatusCode.NotFound || deleteResult?.HttpCode == HttpStatusCode.Unauthorized)
                        {
                            _db.Programs.Remove(toBeSyncedFile);
                            await _db.SaveChangesAsync();
                            continue;
                        }

                        // On any other delete failure the local row is removed as well, so the
                        // delete is not retried on a later sync.
                        _db.Programs.Remove(toBeSyncedFile);
                        await _db.SaveChangesAsync();

                        continue;
                    // Any other state returned by the query is only logged and left unchanged.
                    default:
                        Logger.Instance.Debug($"Sync program with invalid sate: {toBeSyncedFile.SyncState}");
                        break;
                }
            }
            
            return true;
        }

        /// <summary>
        /// Attemps to get all programs asynchronously 
        /// </summary>
        /// <param name="args">unused</param>
        /// <returns>collection of EduProgram</returns>
        public async Task<IEnumerable<EduProgram>> GetAsync(IDictionary<string, string>? args)
        {
            var programs = await _db.Programs.Include(p => p.ProgramFile).AsNoTracking().ToListAsync();
            programs.ForEach(p => {
                if (p.ProgramFile != null)
                {
                    p.ProgramFile.Robots = p.EduRobots;
                }
            });

            return programs;
        }


        /// <summary>
        /// Attempts to get a program asynchronously
        /// </summary>
        /// <param name="id">the local id (long) of the program</param>
        /// <returns>
        ///     the program associated with the id if it exists;
        ///     null otherwise
        /// </returns>
        public async Task<EduProgram?> GetAsync(long id)
        {
            var program = await _db.Programs.Include(p => p.ProgramFile).AsNoTracking().FirstOrDefaultAsync(p => p.Id == id);
            if (program?.ProgramFile != null)
            {
                program.ProgramFile.Robots = program.EduRobots;
            }

            return program;
        }

        /// <summary>
        /// Attempts to get a program asynchronously
        /// </summary>
        /// <param name="value">the parameters by which to extract the program (see filter)</param>
        /// <returns>
        ///     an ordered collection of EduProgram by descending relevance (i.e., the best match of the search parameters);
        ///     empty collection otherwise
        /// </returns>
        public async Task<IEnumerable<EduProgram>> GetAsync(string value)
        {
            // Splitting on single spaces keeps empty parts for repeated spaces; an empty part
            // matches every title through StartsWith.
            var parameters = value.Split(' ');
            // Rows match if any word starts the title or description, and are ordered by how many
            // words match, so two hits rank above one.
            var programs = await _db.Programs.Include(p => p.ProgramFile).Where(program => parameters.Any(parameter => program.Title.StartsWith(parameter) || program.Description.StartsWith(parameter))).OrderByDescending(program => parameters.Count(parameter => program.Title.StartsWith(parameter) || program.Description.StartsWith(parameter))).AsNoTracking().ToListAsync();
            programs.ForEach(p => {
                if (p.ProgramFile != null)
                {
                    p.ProgramFile.Robots = p.EduRobots;
                }
            });

            return programs;
        }

        /// <summary>
        /// Attempts to get a program asynchronously based on a type and identifier
        /// </summary>
        /// <param name="programRequestType">the program type</param>
        /// <param name="identifier">the identifier</param>
        /// <returns></returns>
        public async Task<EduProgram?> GetByRequestTypeAndCwistIdAsync(ProgramRequestType programRequestType, string identifier)
        {
            var program = await _db.Programs.Include(p => p.ProgramFile).AsNoTracking().FirstOrDefaultAsync(p => p.ProgramRequestType == programRequestType && p.CwistId == identifier);

            if (program?.ProgramFile != null)
            {
                program.ProgramFile.Robots = program.EduRobots;
            }

            return program;
        }


        /// <summary>
        /// Attemps to get a program asynchronously based on its identifier value
        /// This is the value set when creating a program from scratch (saving it) and can have different values when it has been downloaded
        /// </summary>
        /// <param name="identifier">the program (cwist) identifier</param>
        /// <returns></returns>
        public async Task<EduProgram?> GetByCwistIdAsync(string identifier)
        {
            var program = await _db.Programs.Include(p => p.ProgramFile).AsNoTracking().FirstOrDefaultAsync(p => p.CwistId == identifier);

            if (program?.ProgramFile != null)
            {
                program.ProgramFile.Robots = program.EduRobots;
            }

            return program;
        }

        /// <summary>
        /// Fetches all programs asynchronously that have either a pending upload or a pending delete state
        /// </summary>
        public async Task<List<EduProgram>> GetProgramsNeedingPlatformUpdateAsync()
        {
            // The query covers both pending states that SyncProgramChangesAsync handles; other
            // states are never returned here.
            var query = _db.Programs.Include(p => p.ProgramFile).Where(program => program.SyncState == SyncState.LocalDeleteIsPendingUpload || program.SyncState == SyncState.CreatePendingUpload);
            var result = await query.AsNoTracking().ToListAsync();
            result.ForEach(p => {
                if (p.ProgramFile != null)
                {
                    p.ProgramFile.Robots = p.EduRobots;
                }
            });

            return result;
        }


        /// <summary>
        /// Insert or update by local Id, then by CwistId within the program's request type; errors
        /// are logged and swallowed, and the same instance is returned whether or not the save worked.
        /// </summary>
        public async Task<EduProgram> UpsertAsync(EduProgram program)
        {
            try
            {
                var _program = await _db.Programs.Include(p => p.ProgramFile).FirstOrDefaultAsync(_program => _program.Id == program.Id);

                if (_program == null)
                    _program = await _db.Programs.Include(p => p.ProgramFile).FirstOrDefaultAsync(_program => _program.ProgramRequestType == program.ProgramRequestType && _program.CwistId == program.CwistId);

                if (_program == null)
                {
                    _db.Programs.Add(program);
                }
                else
                {
                    // SetValues copies only scalar properties, so the robots and program file are
                    // assigned separately to be updated too; the program takes the stored key first.
                    program.Id = _program.Id;
                    _db.Entry(_program).CurrentValues.SetValues(program);
                    _program.EduRobots = program.EduRobots;
                    _program.ProgramFile = program.ProgramFile;
                }

                await _db.SaveChangesAsync();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "ProgramRepository.UpsertAsync - Error updating program");
            }
            
            return program;
        }
        /// <summary>
        /// Upserts a collection of EduProgram asynchronously
        /// </summary>
        /// <param name="programs">the collection to upsert</param>
        /// <param name="dataPagingToken">pass the pagination singleton to keep that in sync as well</param>
        public async Task UpsertAsync(List<EduProgram> programs, DataPagingToken? dataPagingToken)
        {
            // Each program is matched first by local Id, then by CwistId, so a downloaded program
            // with a new local Id updates the existing row instead of adding a duplicate.
            foreach (var program in programs)
            {   

                var _program = await _db.Programs.Include(p => p.ProgramFile).FirstOrDefaultAsync(_program => _program.Id == program.Id);

                if (_program == null)
                    _program = await _db.Programs.Include(p => p.ProgramFile).FirstOrDefaultAsync(_program => _program.CwistId == program.CwistId);

                if (_program == null)
                {
                    _db.Programs.Add(program);
                    await _db.SaveChangesAsync();
                }
                else
                {
                    // The incoming program takes the existing key, otherwise SetValues would try
                    // to change the primary key of the tracked row.
                    program.Id = _program.Id;
                    _db.Entry(_program).CurrentValues.SetValues(program);
                    await _db.SaveChangesAsync();
                }

            }

            // The paging token is stored per DataType, so at most one row per data type is kept.
            if (dataPagingToken != null)
            {
                var pager = await _db.DataPaging.FirstOrDefaultAsync(d => (int)d.DataType == (int)dataPagingToken.DataType);

                if (pager == null)
                {
                    _db.DataPaging.Add(dataPagingToken);
                }
                else
                {
                    dataPagingToken.Id = pager.Id;
                    _db.Entry(pager).CurrentValues.SetValues(dataPagingToken);
                }

                await _db.SaveChangesAsync();
            }
        }

        public async Task UpdateChallengeAsync(EduChallenge challenge)
        {
            EduChallenge? _challenge = await _db.Challenges.FirstOrDefaultAsync(c => c.Id == challenge.Id);

            if (_challenge != null)
            {
                _db.Entry(_challenge).CurrentValues.SetValues(challenge);
                await _db.SaveChangesAsync();
            }
        }

        /// <summary>
        /// Deletes a program asynchronously
        /// 
        /// If the program has been uploaded before it will also be deleted on the platform
        /// </summary>
        /// <param name="id">the local id of the program</param>
        public async Task DeleteAsync(long id)
        {
            var program = await _db.Programs.Include(p => p.ProgramFile).FirstOrDefaultAsync(_program => _program.Id == id);

            if (program != null)
            {

                // The platform delete result is not checked; the local row is removed even if the
                // platform call fails.
                if (program.IsUploaded)
                    await SytavanEduApiService.Instance.Programs.DeleteByCwistIdAsync(program.CwistId);

                // Challenges refer to programs by CwistId, so their link is cleared before the row
                // goes away to leave no dangling reference.
                var challenges = await _db.Challenges.Where(c => c.AttachedProgramIdentifier == program.CwistId).ToListAsync();
                foreach (var c in challenges)
                {
                    c.AttachedProgramIdentifier = null;
                    _db.Entry(c).Property(x => x.AttachedProgramIdentifier).IsModified = true;
                    await _db.SaveChangesAsync();
                }
                _db.Programs.Remove(program);
                await _db.SaveChangesAsync();

            }
        }

        /// <summary>
        /// Delete all programs for a given ProgramRequestType
        /// </summary>
        /// <param name="programRequestType">the type to delete</param>
        public async Task DeleteAllAsync(ProgramRequestType programRequestType)
        {
            try
            {

                // Raw SQL skips the change tracker, so tracked program entities in this context
                // are not updated by this delete.
                var query = "DELETE FROM Programs WHERE ProgramRequestType = {0}";
                await _db.Database.ExecuteSqlRawAsync(query, (int)programRequestType);

                DataPagingToken? pagination = null;

                // Each request type maps to the paging token that is cleared with it, so the next
                // fetch starts from the first page.
                switch (programRequestType)
                {
                    case ProgramRequestType.MyPrograms:
                        pagination = await _db.DataPaging.FirstOrDefaultAsync(d => d.DataType == DataManipulationType.MY_PROGRAMS);
                        break;
                    case ProgramRequestType.SharedPrograms:
                        pagination = await _db.DataPaging.FirstOrDefaultAsync(d => d.DataType == DataManipulationType.CLASSMATES);
                        break;
                    case ProgramRequestType.ChallengePrograms:
                        pagination = await _db.DataPaging.FirstOrDefaultAsync(d => d.DataType == DataManipulationType.CLASSMATES);
                        break;
                    case ProgramRequestType.SytavanPrograms:
                        pagination = await _db.DataPaging.FirstOrDefaultAsync(d => d.DataType == DataManipulationType.SYTAVAN_PROGRAMS);
                        break;
                    case ProgramRequestType.Search:
                        pagination = await _db.DataPaging.FirstOrDefaultAsync(d => d.DataType == DataManipulationType.MY_PROGRAMS);
                        break;
                    default:
                        break;
                }


                if (pagination != null)
                    _db.DataPaging.Remove(pagination);

                await _db.SaveChangesAsync();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "DeleteAllAsync ProgramRepository");
            }
        }

        /// <summary>
        /// Deletes programs in a safe manner - only programs that are synced with the platform (SyncState.SyncedWithUpdatablePlatform)
        /// </summary>
        /// <param name="programRequestType"></param>
        /// <returns></returns>
        public async Task<bool> SafeDeleteProgramsAsync(ProgramRequestType programRequestType)
        {
            try
            {
                string query = "DELETE FROM Programs WHERE ProgramRequestType = {0} AND SyncState = {1}";
                // Only synced programs are removed so pending uploads and deletes survive; the
                // paging token of the list they belong to is cleared only when rows were deleted.
                if(await _db.Database.ExecuteSqlRawAsync(query, (int)programRequestType, (int)SyncState.SyncedWithUpdatablePlatform) > 0)
                {
                    var dataType = programRequestType switch
                    {
                        ProgramRequestType.ClassmatesPrograms => DataManipulationType.CLASSMATES,
                        ProgramRequestType.FromClasscode => DataManipulationType.TEACHERS,
                        _ => DataManipulationType.MY_PROGRAMS,
                    };
                    DataPagingToken? pagination = await _db.DataPaging.FirstOrDefaultAsync(d => d.DataType == dataType);
                    if (pagination != null)
                        _db.DataPaging.Remove(pagination);
                }
                await _db.SaveChangesAsync();
                return true;
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "DeleteAllAsync ProgramRepository");
                return false;
            }
        }

        /// <summary>
        /// Create a virtual program - when adding a new program to an activity
        /// </summary>
        /// <param name="eduProgramFile">Blockly,HTML or JavaScript program object</param>
        /// <param name="challengeCwistId">Long value representing the challenge ID, the program will be attached to</param>
        /// <param name="isVirtual">Whether or not the program should be saved as virtual (able to reopen)</param>
        public async Task<ProgramResponse> CreateOrUpdateProgram(EduProgramFile eduProgramFile, long challengeCwistId, bool isVirtual)
        {
            EduProgram? eduProgram = null;
                
            // A ProgramId of zero or less means a new program; an id with no matching row also
            // falls through to creating one.
            if (eduProgramFile.ProgramId > 0)
                eduProgram = await GetAsync(eduProgramFile.ProgramId);

            if (eduProgram == null)
            {
                eduProgram = new EduProgram();
                eduProgram.CwistId = eduProgramFile.Identifier;
                // The new name is made unique against MyPrograms, ignoring the program's own
                // CwistId.
                eduProgramFile.Name = await GetUniqueProgramName(eduProgramFile.Name, eduProgram.CwistId);
                eduProgram.CanvasType = eduProgramFile.CanvasType;
                eduProgram.Title = eduProgramFile.Name;
                eduProgram.EduRobots = eduProgramFile.Robots.ToList();
                eduProgram.IsVirtual = isVirtual;
            }
            
            eduProgramFile.ChallengeId = challengeCwistId.ToString();
            eduProgram.IsPublic = false;
            eduProgram.Status = EduProgramStatus.Active;
            eduProgram.ModifiedDate = DateTimeOffset.Now;
            // Every create or update is marked pending so the next sync uploads it, even when the
            // program already exists on the platform.
            eduProgram.SyncState = SyncState.CreatePendingUpload;
            eduProgram.ProgramFile = eduProgramFile;

            var finalProgram = await UpsertAsync(eduProgram);
            // UpsertAsync only logs a failed save, which leaves the program's changes pending here.
            if (_db.ChangeTracker.HasChanges())
                return Error(0, 0, "Program could not be saved", finalProgram);


            // A challenge id of zero or less means no activity; otherwise the challenge is pointed
            // at this program's file identifier.
            if (challengeCwistId > 0)
            {
                var challenge = await SytavanEduRepository.Instance.Activities.GetChallengeAsync(challengeCwistId);
                if (challenge != null)
                {
                    // The attach event is only tracked when the attached program actually changes.
                    if (string.IsNullOrEmpty(challenge.AttachedProgramIdentifier) || challenge.AttachedProgramIdentifier != eduProgramFile.Identifier)
                    {
                        challenge.AttachedProgramIdentifier = eduProgramFile.Identifier;
                        await SytavanEduRepository.Instance.Activities.UpsertAsync(challenge);
                        AnalyticsService.Instance.Track(new AnalyticsEvent { EventName = "activity program attached" });
                    }
                }
            }

            var eventProperties = new Dictionary<string, string>() { { "from", "add button" } };
            if (isVirtual)
            {
                eventProperties["type"] = "virtual";
            }
            else
            {
                switch (eduProgramFile.CanvasType)
                {
                    case EduCanvasType.TEXT:
                        eventProperties["type"] = "text";
                        eventProperties["program language"] = eduProgramFile.ProgramLanguage == ProgramLanguage.Python ? "python" : "javascript";
                        break;
                    case EduCanvasType.DRAW:
                        eventProperties["type"] = "draw";
                        break;
                    default:
                        eventProperties["type"] = "block";
                        break;
                }
            }

            AnalyticsService.Instance.Track(new AnalyticsEvent { EventName = "new program created", Properties = eventProperties });

            // This reports a new program even when an existing program was updated.
            return new ProgramResponse
            {
                Success = true,
                Program = finalProgram,
                IsNew = true,
                IsFirstTimeTextProgram = true,
                MediaIsVideo = false,
                Error = null
            };
        }

        /// <summary>
        /// Update a the sharing status (SharedWithClassmates/SharedWithTeacher) for a program
        /// </summary>
        /// <param name="eduProgram"></param>
        public async Task UpdateProgramSharing(EduProgram eduProgram)
        {
            // Lookup is by CwistId, so a program without a matching platform id is not updated and
            // nothing is reported.
            EduProgram? dbEduProgram = await _db.Programs.FirstOrDefaultAsync(p => p.CwistId == eduProgram.CwistId);

            if(dbEduProgram != null)
            {
                dbEduProgram.SharedWithClassmates = eduProgram.SharedWithClassmates;
                dbEduProgram.SharedWithTeacher = eduProgram.SharedWithTeacher;
                await _db.SaveChangesAsync();
            }
            
        }

        /// <summary>
        /// Upload a single program to the API 
        /// 
        /// </summary>
        /// <param name="program"></param>
        /// <param name="mediaPath"></param>
        /// <param name="mediaIsVideo"></param>
        public async Task<ProgramResponse> UploadSingleProgram(EduProgram program, string? mediaPath, bool mediaIsVideo)
        {

            // Without a user or internet the program is not touched and an error with code and
            // status zero is returned.
            if (AccountManager.Instance.IsAuthenticated && NetworkHelper.Instance.ConnectionInformation.IsInternetAvailable)
            {
                string? mediaType = null;
                string? fileName = null;
                byte[]? mediaStream = null;
                // A media file that cannot be read is logged and the upload continues without
                // media.
                if (!string.IsNullOrEmpty(mediaPath))
                {
                    try
                    {
                        mediaStream = File.ReadAllBytes(mediaPath);
                        fileName = Path.GetFileName(mediaPath);
                        // A file name whose content type is unknown is sent as image/jpg.
                        mediaType = fileName.ContentType() ?? "image/jpg";
                    }
                    catch (Exception ex)
                    {
                        Logger.Instance.Error(ex, $"Failed to update media for program: Id: {program.Id} Title: {program.Title}");
                    }
                }

                // This marks the upload as a sync write, which MergeResponse uses to keep server
                // fields and set the synced state.
                program.SyncState = SyncState.PutSyncState;
                

                if (program.IsUploaded)
                    return await PerformPatch(program, mediaStream, mediaType, mediaPath, fileName, mediaIsVideo);
                else
                    return await PerformPost(program, mediaStream, mediaType, mediaPath, fileName, mediaIsVideo);


            }

            return Error(0, 0, "User not logged in our no network!", program);
        }


        /// <summary>
        /// Peform an API PATCH
        /// - Falls back to a POST of the program if it doesn't exist on the platform
        /// </summary>
        private async Task<ProgramResponse> PerformPatch(EduProgram program, byte[]? mediaStream, string? mediaType, string? mediaPath, string? fileName, bool mediaIsVideo)
        {
            ProgramResponse? result = null;
            var response = await SytavanEduApiService.Instance.Programs.PatchAsync(program, mediaStream, mediaType, fileName);
            if (response?.IsSuccessful == true)
            {
                var serverProgram = response.Data;
                if (serverProgram != null)
                {
                    // The program file is fetched from the returned URL; if that fails the server
                    // program keeps no file and MergeResponse falls back to the local one.
                    var serverIncludedProgramFile = await SytavanEduApiService.Instance.Programs.GetProgramFile(response.Data.ProgramUrl);

                    if (serverIncludedProgramFile != null)
                    {
                        if (program.ProgramFile != null)
                        {
                            program.ProgramFile.Identifier = serverProgram.CwistId;
                            // The local file keeps its content and only takes the server's
                            // modified time when that is newer.
                            if (serverProgram.ModifiedDate > program.ProgramFile.ModifiedOn)
                            {
                                program.ProgramFile.ModifiedOn = serverProgram.ModifiedDate;
                            }
                            serverProgram.ProgramFile = program.ProgramFile;
                        }
                        else
                        {
                            serverIncludedProgramFile.Identifier = serverProgram.CwistId;
                            serverIncludedProgramFile.Name = serverProgram.Title;
                            serverIncludedProgramFile.ModifiedOn = serverProgram.ModifiedDate;
                            serverIncludedProgramFile.Summary = serverProgram.Description ?? "";
                            serverProgram.ProgramFile = serverIncludedProgramFile;
                        }
                    }


                    result = await MergeResponse(serverProgram, program, mediaPath, mediaIsVideo);
                }
            }
            else if (response?.HttpCode == HttpStatusCode.NotFound)
            {
                program.CwistId = Guid.NewGuid().ToString();
                program.SyncState = SyncState.CreatePendingUpload;
                program.ModifiedDate = DateTimeOffset.Now;
                await UpsertAsync(program);
                result = await PerformPost(program, mediaStream, mediaType, mediaPath, fileName, mediaIsVideo);
            }
            else if (response != null)
            {
                result = Error(response.PlatformError.Code, (int)response.HttpCode, response.PlatformError.Message, program);
            }
            else
            {
                result = Error(0, 0, "Program response was null", program);
            }
            return result;
        }


        /// <summary>
        /// Perform an API POST
        /// 
        /// PoST should always be due to a new local created element
        /// </summary>
        private async Task<ProgramResponse> PerformPost(EduProgram program, byte[]? mediaStream, string? mediaType, string? mediaPath, string? fileName, bool mediaIsVideo)
        {
            ProgramResponse? result = null;
            var oldCwistIdString = program.CwistId;

            string imageUrl = "";

            // The first image's largest available size is used, falling back down to the
            // thumbnail.
            EduImage? image = program.Images?.FirstOrDefault();
            if (image != null)
            {
                if (!string.IsNullOrEmpty(image.Large?.Url))
                {
                    imageUrl = image.Large.Url;
                }
                else if (!string.IsNullOrEmpty(image.Regular?.Url))
                {
                    imageUrl = image.Regular.Url;
                }
                else if (!string.IsNullOrEmpty(image.Small?.Url))
                {
                    imageUrl = image.Small.Url;
                }
                else if (!string.IsNullOrEmpty(image.Thumbnail?.Url))
                {
                    imageUrl = image.Thumbnail?.Url;
                }
            }

            // Without uploaded media, an existing image URL or the program's Media value is sent
            // as an external media URL instead.
            if (mediaStream == null)
            {
                if (!string.IsNullOrEmpty(imageUrl) || !string.IsNullOrEmpty(program.Media))
                {
                    if (string.IsNullOrEmpty(imageUrl))
                    {
                        imageUrl = program.Media;
                    }
                        
                    if (! string.IsNullOrEmpty(imageUrl))
                    {
                        program.ExternalMediaUrl = imageUrl;
                    }
                }
            }

            // A class code id of zero is sent when the user has no class code.
            long classCodeId = LocalUserSettings.Instance.UserClassCode?.ClassCodeId ?? 0;
            var response = await SytavanEduApiService.Instance.Programs.PostAsync(program, mediaStream, mediaType, fileName, classCodeId);
            if (response?.IsSuccessful == true)
            {
                var serverProgram = response.Data;
                if (serverProgram != null)
                {
                    // If the file cannot be fetched, the local one is kept, as in PerformPatch.
                    var serverIncludedProgramFile = await SytavanEduApiService.Instance.Programs.GetProgramFile(response.Data.ProgramUrl) ?? program.ProgramFile;
                    if (serverIncludedProgramFile != null)
                    {
                        if (program.ProgramFile != null)
                        {
                            // The local file's key is kept so the upsert updates the existing file
                            // row instead of inserting another.
                            serverIncludedProgramFile.Id = program.ProgramFile.Id;
                        }
                        serverIncludedProgramFile.Identifier = serverProgram.CwistId;
                        serverIncludedProgramFile.Name = serverProgram.Title;
                        serverIncludedProgramFile.ModifiedOn = serverProgram.ModifiedDate;
                        serverIncludedProgramFile.Summary = serverProgram.Description ?? "";
                        serverProgram.ProgramFile = serverIncludedProgramFile;
                        result = await MergeResponse(serverProgram, program, mediaPath, mediaIsVideo);

                        // Challenges still linked to the old CwistId are moved to the server's new
                        // id, both on the platform and locally.
                        if (!string.IsNullOrEmpty(oldCwistIdString))
                        {
                            var challenges = _db.Challenges.Where(c => c.AttachedProgramIdentifier == oldCwistIdString).AsNoTracking();
                            foreach (var challenge in challenges)
                            {
                                var isDirty = false;
                                // An uploaded attachment is removed on the platform before the new
                                // program is added, so a challenge does not hold two programs.
                                if (!String.IsNullOrEmpty(challenge.AttachedProgramIdentifier))
                                {
                                    if (challenge.IsAttachedProgramUploaded)
                                    {
                                        if (await SytavanEduApiService.Instance.Activities.RemoveProgramAsync(challenge))
                                        {
                                            isDirty = true;
                                            challenge.AttachedProgramIdentifier = null;
                                        }
                                    }
                                }
                                var success = await SytavanEduApiService.Instance.Activities.AddProgramAsync(challenge, serverProgram.CwistId);
                                if (success)
                                {
                                    isDirty = true;
                                    challenge.AttachedProgramIdentifier = serverProgram.CwistId;
                                }
                                if (isDirty)
                                {
                                    await UpdateChallengeAsync(challenge);
                                }

                                Logger.Instance.Debug($"ProgramRepository.PerformPost Update Challenges success: {success}");
                            }
                        }
                    }
                }

                return result;
            }
            else
            {
                result = response != null ? Error(response.PlatformError.Code, (int)response.HttpCode, response.PlatformError.Message, program) : Error(0, 0, "Program response was null", program);
            }
            return result;
        }


        /// <summary>
        /// Merge the current program with the updated one
        /// </summary>
        private async Task<ProgramResponse> MergeResponse(EduProgram serverProgram, EduProgram currentLocalProgram, string? mediaUri, bool mediaIsVideo)
        {

            // Only a sync write takes the server's values; otherwise the user changed the program
            // meanwhile, so local title, description, media, visibility, status and state win.
            if (currentLocalProgram.SyncState == SyncState.PutSyncState)
            {
                //only get/set sync state if in local state was sync state...
                //this was a FG put (as opposed to a user changed local state) so we want to keep it that way
                serverProgram.Id = currentLocalProgram.Id;
                serverProgram.ProgramRequestType = currentLocalProgram.ProgramRequestType;
                serverProgram.SyncState = SyncState.SyncedWithUpdatablePlatform;
                
                if(serverProgram.ProgramFile == null && currentLocalProgram.ProgramFile != null)
                {
                    serverProgram.ProgramFile = currentLocalProgram.ProgramFile;
                }
            }
            else
            {
                serverProgram.Id = currentLocalProgram.Id;
                serverProgram.ProgramRequestType = currentLocalProgram.ProgramRequestType;
                serverProgram.SyncState = currentLocalProgram.SyncState;
                serverProgram.Title = currentLocalProgram.Title;
                serverProgram.Description = currentLocalProgram.Description;
                serverProgram.ExternalMediaUrl = currentLocalProgram.ExternalMediaUrl;
                serverProgram.IsPublic = currentLocalProgram.IsPublic;
                serverProgram.Status = currentLocalProgram.Status;
            }

            await UpsertAsync(serverProgram);
            return Complete(serverProgram, mediaUri, mediaIsVideo);
        }


        /// <summary>
        /// Create a unique program name
        /// </summary>
        public async Task<string> GetUniqueProgramName(string name, string excludeID)
        {
            // Names are tried as "name", then "name (1)", "name (2)" and so on, compared trimmed
            // and case-insensitive; the loop ends because the program list is finite.
            var uniqueName = name;
            var copyNumber = 0;
            var myPrograms = await GetAllMyPrograms();

            while (true)
            {
                var unique = true;
                string currentName;
                if (copyNumber > 0)
                    currentName = string.Format(System.Globalization.CultureInfo.CurrentCulture, "{0} ({1})", name, copyNumber);
                else
                    currentName = name.Trim();

                foreach (var p in myPrograms)
                {
                    // The program's own entry is skipped so it can keep its current name.
                    if (p.CwistId != excludeID)
                    {
                        if (p.Title.Trim().Equals(currentName, StringComparison.OrdinalIgnoreCase))
                        {
                            unique = false;
                            break;
                        }
                    }
                }

                if (unique)
                {
                    uniqueName = currentName.Trim();
                    break;
                }

                copyNumber++;
            }

            return uniqueName;
        }


        private ProgramResponse Complete(EduProgram program, string? mediaUri, bool mediaIsVideo)
        {
            return new ProgramResponse()
            {
                Success = true,
                Program = program,
                MediaUri = mediaUri,
                MediaIsVideo = mediaIsVideo,
                IsNew = false,
                IsFirstTimeTextProgram = false,
                Error = null
            };
        }

        private ProgramResponse Error(int errorCode, int httpStatus, string errorMessage, EduProgram program)
        {
            return new ProgramResponse()
            {
                Success = false,
                Program = program,
                MediaUri = null,
                MediaIsVideo = false,
                IsNew = false,
                IsFirstTimeTextProgram = false,
                Error = new ErrorResponse()
                {
                    Code = errorCode,
                    HttpStatus = httpStatus,
                    Message = errorMessage
                }
            };
        }
    }
}
