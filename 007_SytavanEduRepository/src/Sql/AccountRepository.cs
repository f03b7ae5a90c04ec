/*
 * Derives authentication and role from the token and profile type in local user settings. Keeps
 * the user's student or instructor profile in the EF Core database context. Profiles are written
 * by upsert, and one call wipes every cached table.
 */
namespace Sytavan.Edu.Repository.Sql;

using System;
using System.Threading;
using System.Threading.Tasks;
using LorveRix.Helpers;
using Helper;
using Models;
using Microsoft.EntityFrameworkCore;

public class AccountRepository
{
    /// <summary>
    /// Static, so one gate is shared by every repository instance; only the student UpsertAsync
    /// waits on it, and the instructor upsert runs without it.
    /// </summary>
    private static SemaphoreSlim _semaphoreSlim = new SemaphoreSlim(1, 1);
    private readonly SytavanEduDatabaseContext _db;

    public AccountRepository(SytavanEduDatabaseContext db)
    {
        _db = db;
    }

    public bool IsAuthenticated()
    {
        // A null settings token, a null token string or an empty one all count as signed out.
        return !string.IsNullOrEmpty(LocalUserSettings.Instance.UserToken?.Token);
    }

    public bool IsStudent()
    {
        return LocalUserSettings.Instance.UserProfileType == EduProfileType.Student;
    }

    public bool IsInstructor()
    {
        return LocalUserSettings.Instance.UserProfileType == EduProfileType.Instructor;
    }

    public async Task<bool> IsParentProfile()
    {
        // Short-circuits, so non-instructors never query the database; an instructor with no
        // stored row yields false.
        return LocalUserSettings.Instance.UserProfileType == EduProfileType.Instructor && (await GetInstructorProfile())?.IsParentProfile == true;
    }

    /// <summary>
    /// Get Student Profile from database
    /// </summary>
    /// <returns>Local Student Profile</returns>
    public async Task<Student?> GetStudentProfile()
    {
        try
        {
            // No filter is applied, so the first row is taken as the one local profile;
            // AsNoTracking returns a detached copy, and the catch below makes a failure look the
            // same as an empty table.
            return await _db.Students.AsNoTracking().FirstOrDefaultAsync();
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, "GetStudentProfile error");
        }
        return null;
    }

    /// <summary>
    /// Get Instructor Profile from database
    /// </summary>
    /// <returns>Local Instructor Profile</returns>
    public async Task<Instructor?> GetInstructorProfile()
    {
        try
        {
            return await _db.Instructors.AsNoTracking().FirstOrDefaultAsync();
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, "GetInstructorProfile error");
        }
        return null;

    }

    /// <summary>
    /// Upsert (create/update) values into Student table
    /// </summary>
    /// <param name="student">Profile info</param>
    /// <returns>Created/Updated Local profile</returns>
    public async Task<Student?> UpsertAsync(Student? student)
    {
        if (student == null)
        {
            return null;
        }

        await _semaphoreSlim.WaitAsync();

        try
        {
            // A tracked query by Id: a new Id is added, while an existing one has the incoming
            // scalar values copied onto the tracked entity by SetValues.
            var _student = await _db.Students.FirstOrDefaultAsync(_student => _student.Id == student.Id);
            if (_student == null)
            {
                _db.Students.Add(student);
            }
            else
            {
                _db.Entry(_student).CurrentValues.SetValues(student);
            }

            // Saving inside the try means the finally always releases the gate, even when the save
            // throws and the exception reaches the caller.
            await _db.SaveChangesAsync();
        }
        finally
        {
            _semaphoreSlim.Release();
        }

        return student;
    }

    /// <summary>
    /// Upsert (create/update) values into Instructor table
    /// </summary>
    /// <param name="instructor">Profile info</param>
    /// <returns>Created/Updated Local profile</returns>
    public async Task<Instructor?> UpsertAsync(Instructor? instructor)
    {
        if (instructor == null)
        {
            return null;
        }

        // Same add-or-copy-by-Id logic as the student overload.
        var profile = await _db.Instructors.FirstOrDefaultAsync(profile => profile.Id == instructor.Id);
        if (profile == null)
        {
            _db.Instructors.Add(instructor);
        }
        else
        {
            _db.Entry(profile).CurrentValues.SetValues(instructor);
        }

        await _db.SaveChangesAsync();
        return instructor;
    }

    public async Task ClearDatabaseAsync()
    {
        // RemoveRange only marks the loaded rows as deleted; nothing leaves the database until
        // SaveChangesAsync at the end.
        _db.RemoveRange(_db.Challenges);
        _db.RemoveRange(_db.LessonDetails);
        _db.RemoveRange(_db.Lessons);
        _db.RemoveRange(_db.Programs);
        _db.RemoveRange(_db.FileDownloads);

        _db.RemoveRange(_db.Fastclasslearners);
        _db.RemoveRange(_db.Fastclasses);

        _db.RemoveRange(_db.Students);
        _db.RemoveRange(_db.Instructors);

        _db.RemoveRange(_db.EduSchoolStandards);
        _db.RemoveRange(_db.EduLanguages);
        _db.RemoveRange(_db.EduThemeTags);
        _db.RemoveRange(_db.DataPaging);

        // This raw DELETE runs at once, before SaveChangesAsync, so its rows are already gone if
        // the later save fails.
        await _db.Database.ExecuteSqlRawAsync("DELETE FROM GettingStarteds;");

        await _db.SaveChangesAsync();
    }
}
