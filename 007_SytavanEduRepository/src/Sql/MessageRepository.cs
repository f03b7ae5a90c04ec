/*
 * Stores messages through the EF Core context in _db. Reads are untracked and return null on error
 * instead of throwing. UpsertAsync inserts or updates a single message. SyncMessagesAsync makes
 * the table mirror a supplied list by updating matching Ids, deleting absent ones and adding new
 * ones, then saving once.
 */
using Microsoft.EntityFrameworkCore;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;

namespace Sytavan.Edu.Repository.Sql
{
    public class MessageRepository
    {
        private readonly SytavanEduDatabaseContext _db;

        public MessageRepository(SytavanEduDatabaseContext db)
        {
            _db = db;
        }


        public async Task<List<EduMessage>> GetMessagesAsync()
        {
            try
            {
                // Newest Date first. On failure the caller gets null, not an empty list, so an
                // empty result and an error can be told apart.
                return await _db.Messages.OrderByDescending(m => m.Date).AsNoTracking().ToListAsync();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, "GetMessagesAsync error");
                return null;
            }           
        }

        public async Task<EduMessage> GetMessageAsync(long id)
        {
            try
            {
                // Returns null both when no message has this Id and when the query fails.
                return await _db.Messages.Where(m => m.Id == id).AsNoTracking().FirstOrDefaultAsync();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex, $"GetMessageAsync error ID: {id}");
                return null;
            }
        }

        public async Task<EduMessage> UpsertAsync(EduMessage message)
        {
            // A tracked lookup, so the SetValues changes below are saved. An unknown Id inserts
            // the caller's object as a new row.
            EduMessage o = await _db.Messages.FirstOrDefaultAsync(m => m.Id == message.Id);

            if (o == null)
            {
                _db.Messages.Add(message);
            }
            else
            {
                _db.Entry(o).CurrentValues.SetValues(message);
            }

            await _db.SaveChangesAsync();

            return message;
        }

        public async Task SyncMessagesAsync(List<EduMessage> platformMessages)
        {
            // All rows are loaded tracked, because SetValues and Remove below must act on entities
            // the context is tracking.
            List<EduMessage> databaseMessages = await _db.Messages.ToListAsync();

            //Loop through the local database and update or remove if needed
            foreach (EduMessage databaseMessage in databaseMessages)
            {
                // A linear search of the incoming list for each stored row. If several entries
                // share an Id, the first one wins.
                EduMessage platformMessage = platformMessages.Find(m => m.Id == databaseMessage.Id);

                if (platformMessage != null)
                {
                    _db.Entry(databaseMessage).CurrentValues.SetValues(platformMessage);
                }
                else
                {
                    // Any stored message missing from the incoming list is deleted, so an empty
                    // list clears the table.
                    _db.Remove(databaseMessage);
                }
            }

            //check if we need to add meassages
            foreach(EduMessage platformMessage in platformMessages)
            {
                // The check runs against the snapshot loaded above. For example, stored Ids {1, 2}
                // and incoming Ids {2, 3} give: 1 removed, 2 updated, 3 added.
                if (databaseMessages.Any(m => m.Id == platformMessage.Id) == false)
                {
                    _db.Add(platformMessage);
                }   
            }

            //Update database
            await _db.SaveChangesAsync();
        }

    }

}
