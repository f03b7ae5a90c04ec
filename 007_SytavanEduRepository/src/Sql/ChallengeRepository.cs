/*
 * Reads and writes challenge rows through the EF Core context held in _db. Reads use AsNoTracking,
 * so the returned entities are detached and editing them changes nothing until they are passed
 * back to an upsert. Writes first load the existing row by Id with a tracked query, then either
 * add the incoming object or copy its values onto the tracked row, and finish with
 * SaveChangesAsync.
 */
using Microsoft.EntityFrameworkCore;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using System.Text.Json;

namespace Sytavan.Edu.Repository.Sql
{
    public class ChallengeRepository
    {
        private readonly SytavanEduDatabaseContext _db;

        public ChallengeRepository(SytavanEduDatabaseContext db)
        {
            _db = db;
        }

        //if database has any challenges
        public async Task<bool> AnyAsync()
        {
            return await _db.Challenges.AsNoTracking().AnyAsync();
        }

        //Returns all challenges in the database
        public async Task<IEnumerable<EduChallenge>> GetAsync(IDictionary<string, string> args)
        {
            return await _db.Challenges.AsNoTracking().ToListAsync();
        }

        //return 1 challenge under the Id
        public async Task<EduChallenge> GetAsync(long id)
        {
            // Returns null when no challenge has this Id.
            return await _db.Challenges.AsNoTracking().FirstOrDefaultAsync(c => c.Id == id);
        }

        //return the first challenge that is in the given cwist
        public async Task<EduChallenge> GetChallengesByCwistId(long cwistId)
        {
            // No ordering is applied, so when several challenges share the cwist id, the database
            // decides which one comes back; null means none match.
            return await _db.Challenges.AsNoTracking().FirstOrDefaultAsync(c => c.CwistId == cwistId);
        }

        //if challenge exists replace with new challenge otherwise add
        public async Task<EduChallenge> UpsertAsync(EduChallenge challenge)
        {
            // This lookup is tracked so that SetValues below marks the changed columns and
            // SaveChangesAsync can write them.
            EduChallenge o = await _db.Challenges.FirstOrDefaultAsync(c => c.Id == challenge.Id);

            if(o == null)
            {
                _db.Challenges.Add(challenge);
            } 
            else
            {
                // SetValues copies the scalar property values of the incoming challenge onto the
                // tracked row, and only properties whose values differ are marked modified. The
                // incoming object itself stays untracked.
                _db.Entry(o).CurrentValues.SetValues(challenge); 
            }

            await _db.SaveChangesAsync();

            return challenge;
        }

        /// <summary>
        /// Queries once per item but saves once at the end, so all adds and updates are committed
        /// in a single SaveChangesAsync call.
        /// </summary>
        public async Task UpsertAsync(List<EduChallenge> challenges)
        {
            foreach (EduChallenge challenge in challenges)
            {
                EduChallenge o = await _db.Challenges.FirstOrDefaultAsync(c => c.Id == challenge.Id);

                if(o == null)
                {
                    _db.Challenges.Add(challenge);
                }
                else
                {
                    _db.Entry(o).CurrentValues.SetValues(challenge);
                }

            }

            await _db.SaveChangesAsync();
        }

        public async Task DeleteAsync(long id)
        {
            // A missing Id is a no-op: nothing is removed and nothing is saved.
            EduChallenge challenge = await _db.Challenges.FirstOrDefaultAsync(_program => _program.Id == id);

            if (challenge != null)
            {
                _db.Challenges.Remove(challenge);
                await _db.SaveChangesAsync();
            }
        }
    }
}
