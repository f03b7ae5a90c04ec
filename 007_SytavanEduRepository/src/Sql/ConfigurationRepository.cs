/*
 * Holds one application configuration, cached in _eduConfigResponse and deserialized with
 * Newtonsoft. GetConfigResponse fills the cache on first use from the database's first
 * ConfigResponse row, falling back to a JSON file bundled under the app's base directory.
 * FetchUpdatedAppConfig downloads fresh JSON, replaces the cache, and then calls
 * ReplaceDatabaseAppConfig, which swaps the stored row so later database loads see the new config.
 */
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models;
using Sytavan.Edu.Repository.Api;

namespace Sytavan.Edu.Repository.Sql
{
    public class ConfigurationRepository
    {
        private readonly SytavanEduDatabaseContext _db;
        private EduConfigResponse _eduConfigResponse;
        private object _lock = new object();

        public ConfigurationRepository(SytavanEduDatabaseContext db)
        {
            _db = db;
        }

        //download the app config to update _eduConfigResponse and replace the config response in _db
        public async void FetchUpdatedAppConfig(string appConfigUrl)
        {
            string configJson = await HttpUtils.GetStringResponseAsync(new Uri(appConfigUrl));
            // A null or empty download leaves both the cache and the database unchanged.
            if (!string.IsNullOrEmpty(configJson))
            {
                try
                {
                    // The cache is overwritten before the database write, so if the save below
                    // throws, later GetConfigResponse calls still return the downloaded config.
                    _eduConfigResponse = JsonConvert.DeserializeObject<EduConfigResponse>(configJson);
                    await ReplaceDatabaseAppConfig(_eduConfigResponse);
                }
                catch(Exception ex)
                {
                    Logger.Instance.Error(ex, "FetchUpdatedAppConfig error");
                }
            }
        }

        public async Task<EduConfigResponse> GetConfigResponse()
        {
            // The cache is loaded only once. After that this method never touches the database or
            // the file again, and only FetchUpdatedAppConfig replaces the value.
            if(_eduConfigResponse == null)
            {
                _eduConfigResponse = await GetConfigResponseFromDatabase();

                if(_eduConfigResponse == null)
                {
                    _eduConfigResponse = LoadDefaultConfigResponseFromFile();
                }
            }

            return _eduConfigResponse;
        }


        //get the configResponse from the database.
        public async Task<EduConfigResponse> GetConfigResponseFromDatabase()
        {
            try
            {
                // Untracked, so the cached object is not attached to the context. Without an
                // ordering, the first row is whatever the database returns.
                return await _db.ConfigResponse.AsNoTracking().FirstOrDefaultAsync();
            }
            catch(Exception ex)
            {
                // Returning null here makes GetConfigResponse fall through to the bundled file.
                Logger.Instance.Error(ex, "GetConfigResponseFromDatabase error");
                return null;
            }
        }

        //The file that is added in the solution is the default config response.
        public EduConfigResponse LoadDefaultConfigResponseFromFile()
        {
            // Serializes reads of the bundled file among callers using this instance's lock
            // object.
            lock (_lock)
            {
                string configJson = File.ReadAllText(AppContext.BaseDirectory + "/Assets/Json/configresponse.json");
                return JsonConvert.DeserializeObject<EduConfigResponse>(configJson);
            }
        }

        //remove the old appconfig from the database and replace it with the new one. 
        public async Task<EduConfigResponse> ReplaceDatabaseAppConfig(EduConfigResponse newConfigResponse)
        {
            
            //find old config and delete
            EduConfigResponse oldAppConfig = await _db.ConfigResponse.FirstOrDefaultAsync();

            if(oldAppConfig != null)
            {
                // The delete is saved on its own before Add, so the deleted entity is detached
                // first. A new config carrying the same key therefore does not collide with the
                // old one still in the change tracker.
                _db.Entry(oldAppConfig).State = EntityState.Deleted;
                await _db.SaveChangesAsync();
            }

            //Add new configResoponse
            _db.ConfigResponse.Add(newConfigResponse);
            await _db.SaveChangesAsync();

            // The returned instance is the one just added, so it is now tracked by this context.
            return newConfigResponse;
        }
    }
}
