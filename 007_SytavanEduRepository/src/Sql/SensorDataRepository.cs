/*
 * Stores and reads sensor readings of seven kinds, each kept in its own table with a program id
 * and a session index, through one Entity Framework context. Session listings merge the distinct
 * indexes found in every table, and a session's readings are gathered by concatenating matching
 * rows from all tables. Inserts route each reading to its table by its runtime type and then save,
 * logging rather than rethrowing any failure. Pruning runs raw SQL deletes in which
 * LocationSensors alone decides which sessions survive, and clearing removes every row of every
 * table.
 */
using Microsoft.EntityFrameworkCore;
using Sytavan.Edu.Helper;
using Sytavan.Edu.Models.Sensor;

namespace Sytavan.Edu.Repository.Sql;

public class SensorDataRepository
{
    /// <summary>
    /// Shared by every method; pending Add and RemoveRange calls are committed only by the
    /// SaveChangesAsync inside the same method.
    /// </summary>
    private readonly SytavanEduDatabaseContext _db;

    public SensorDataRepository(SytavanEduDatabaseContext db)
    {
        _db = db;
    }

    /// <summary>
    /// Runs one query per table, so the result covers sessions that recorded any kind of sensor.
    /// </summary>
    public async Task<SensorSessionResults> GetSensorSessions(string programId)
    {
        // Each table contributes its own distinct indexes, but the same index can still come from
        // several tables; those repeats are removed at the end.
        var results = new List<long>();
        results.AddRange(await _db.AccelerationSensors.Where(s => s.ProgramId == programId).Select(s => s.SessionIndex)
            .Distinct().ToListAsync());
        results.AddRange(await _db.GyroscopeSensors.Where(s => s.ProgramId == programId).Select(s => s.SessionIndex)
            .Distinct().ToListAsync());
        results.AddRange(await _db.LocationSensors.Where(s => s.ProgramId == programId).Select(s => s.SessionIndex)
            .Distinct().ToListAsync());

        results.AddRange(await _db.AttitudeSensors.Where(s => s.ProgramId == programId).Select(s => s.SessionIndex)
            .Distinct().ToListAsync());

        results.AddRange(await _db.VelocitySensors.Where(s => s.ProgramId == programId).Select(s => s.SessionIndex)
            .Distinct().ToListAsync());

        // These two tables are queried once to test for rows and again to take their indexes, so
        // each adds two round trips.
        if ((await _db.AmbientLightSensors.Where(s => s.ProgramId == programId).Select(s => s.SessionIndex)
            .Distinct().ToListAsync()).Count > 0)
        {
            results.AddRange(await _db.AmbientLightSensors.Where(s => s.ProgramId == programId)
                .Select(s => s.SessionIndex)
                .Distinct().ToListAsync());
        }
        if ((await _db.ColorSensors.Where(s => s.ProgramId == programId).Select(s => s.SessionIndex)
            .Distinct().ToListAsync()).Count > 0)
        {
            results.AddRange(await _db.ColorSensors.Where(s => s.ProgramId == programId).Select(s => s.SessionIndex)
                .Distinct().ToListAsync());
        }

        // Example: acceleration gives [3,5] and location gives [5,7]; the merged list [3,5,5,7]
        // becomes the ids 7, 5 and 3, largest first with the repeat dropped.
        return new SensorSessionResults
        {
            SessionIds = results.OrderByDescending(si => si).Distinct().ToList()
        };
    }

    /// <summary>
    /// Filters on session index only, not program id, so rows from any program with that index are
    /// included. Results are grouped by table in the order queried.
    /// </summary>
    public async Task<List<ISensorData>> GetSensorDataForSession(long sessionIndex)
    {
        var sensorData = new List<ISensorData>();
        // AsNoTracking means the returned entities are not tracked, so editing them changes
        // nothing on a later SaveChangesAsync.
        sensorData.AddRange(await _db.AccelerationSensors.Where(s => s.SessionIndex == sessionIndex).AsNoTracking()
            .ToListAsync());
        sensorData.AddRange(await _db.GyroscopeSensors.Where(s => s.SessionIndex == sessionIndex).AsNoTracking()
            .ToListAsync());
        sensorData.AddRange(await _db.LocationSensors.Where(s => s.SessionIndex == sessionIndex).AsNoTracking()
            .ToListAsync());
        sensorData.AddRange(await _db.AttitudeSensors.Where(s => s.SessionIndex == sessionIndex).AsNoTracking()
            .ToListAsync());
        sensorData.AddRange(await _db.VelocitySensors.Where(s => s.SessionIndex == sessionIndex).AsNoTracking()
            .ToListAsync());  
        sensorData.AddRange(await _db.ColorSensors.Where(s => s.SessionIndex == sessionIndex).AsNoTracking()
            .ToListAsync()); 
        sensorData.AddRange(await _db.AmbientLightSensors.Where(s => s.SessionIndex == sessionIndex).AsNoTracking()
            .ToListAsync());
        
        return sensorData;
    }

    /// <summary>
    /// A reading whose type matches no case is not added, but SaveChangesAsync still runs and
    /// commits any other pending changes. Errors are logged and swallowed, so callers cannot tell
    /// that the insert failed.
    /// </summary>
    public async Task Insert(ISensorData sensor)
    {
        try
        {
            switch (sensor)
            {
                case AccelerationSensor accel:
                    _db.AccelerationSensors.Add(accel);
                    break;
                case AmbientLightSensor ambient:
                    _db.AmbientLightSensors.Add(ambient);
                    break;
                case AttitudeSensor attitude:
                    _db.AttitudeSensors.Add(attitude);
                    break;
                case ColorSensor color:
                    _db.ColorSensors.Add(color);
                    break;
                case GyroscopeSensor gyroscope:
                    _db.GyroscopeSensors.Add(gyroscope);
                    break;
                case LocationSensor location:
                    _db.LocationSensors.Add(location);
                    break;
                case VelocitySensor velocity:
                    _db.VelocitySensors.Add(velocity);
                    break;
            }

            await _db.SaveChangesAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, "Insert sensor data error", false);
        }
    }

    /// <summary>
    /// All readings are added before a single save, so the list is written in one SaveChangesAsync
    /// call. A null list throws inside the try and is only logged, and an empty list saves nothing
    /// new.
    /// </summary>
    public async Task BulkInsert(List<ISensorData> sensorDataList)
    {
        try
        {
            foreach (var sensor in sensorDataList)
            {
                switch (sensor)
                {
                    case AccelerationSensor accel:
                        _db.AccelerationSensors.Add(accel);
                        break;
                    case AmbientLightSensor ambient:
                        _db.AmbientLightSensors.Add(ambient);
                        break;
                    case AttitudeSensor attitude:
                        _db.AttitudeSensors.Add(attitude);
                        break;
                    case ColorSensor color:
                        _db.ColorSensors.Add(color);
                        break;
                    case GyroscopeSensor gyroscope:
                        _db.GyroscopeSensors.Add(gyroscope);
                        break;
                    case LocationSensor location:
                        _db.LocationSensors.Add(location);
                        break;
                    case VelocitySensor velocity:
                        _db.VelocitySensors.Add(velocity);
                        break;
                }
            }


            await _db.SaveChangesAsync().ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            Logger.Instance.Error(ex, "BulkInsert sensor data error", false);
        }
    }

    /// <summary>
    /// The doubled braces leave a literal {0} in the SQL, which ExecuteSqlRawAsync binds to
    /// programId as a parameter, while numberToKeep is written into the text as the LIMIT value.
    /// Example: with numberToKeep 2 and location sessions 9, 8 and 4, every table loses its session
    /// 4 rows for that program. A session that has rows in other tables but none in LocationSensors
    /// is deleted from those tables entirely.
    /// </summary>
    public async Task RemoveOldSessionsForProgram(string programId, int numberToKeep)
    {
        var query =
            $"DELETE FROM ColorSensors WHERE ProgramId = {{0}} AND SessionIndex NOT IN (SELECT DISTINCT SessionIndex FROM LocationSensors WHERE ProgramId = {{0}} ORDER BY SessionIndex DESC LIMIT {numberToKeep})";
        // Each raw statement runs against the database as soon as it is awaited, one table at a
        // time, and is not part of a change-tracker save.
        await _db.Database.ExecuteSqlRawAsync(query, programId);
        query =
            $"DELETE FROM AccelerationSensors WHERE ProgramId = {{0}} AND SessionIndex NOT IN (SELECT DISTINCT SessionIndex FROM LocationSensors WHERE ProgramId = {{0}} ORDER BY SessionIndex DESC LIMIT {numberToKeep})";
        await _db.Database.ExecuteSqlRawAsync(query, programId);
        query =
            $"DELETE FROM AttitudeSensors WHERE ProgramId = {{0}} AND SessionIndex NOT IN (SELECT DISTINCT SessionIndex FROM LocationSensors WHERE ProgramId = {{0}} ORDER BY SessionIndex DESC LIMIT {numberToKeep})";
        await _db.Database.ExecuteSqlRawAsync(query, programId);
        query =
            $"DELETE FROM GyroscopeSensors WHERE ProgramId = {{0}} AND SessionIndex NOT IN (SELECT DISTINCT SessionIndex FROM LocationSensors WHERE ProgramId = {{0}} ORDER BY SessionIndex DESC LIMIT {numberToKeep})";
        await _db.Database.ExecuteSqlRawAsync(query, programId);
        query =
            $"DELETE FROM VelocitySensors WHERE ProgramId = {{0}} AND SessionIndex NOT IN (SELECT DISTINCT SessionIndex FROM LocationSensors WHERE ProgramId = {{0}} ORDER BY SessionIndex DESC LIMIT {numberToKeep})";
        await _db.Database.ExecuteSqlRawAsync(query, programId);
        query =
            $"DELETE FROM AmbientLightSensors WHERE ProgramId = {{0}} AND SessionIndex NOT IN (SELECT DISTINCT SessionIndex FROM LocationSensors WHERE ProgramId = {{0}} ORDER BY SessionIndex DESC LIMIT {numberToKeep})";
        await _db.Database.ExecuteSqlRawAsync(query, programId);
        // LocationSensors is pruned last, by the same rule that picked the sessions to keep in the
        // tables above.
        query =
            $"DELETE FROM LocationSensors WHERE ProgramId = {{0}} AND SessionIndex NOT IN (SELECT DISTINCT SessionIndex FROM LocationSensors WHERE ProgramId = {{0}} ORDER BY SessionIndex DESC LIMIT {numberToKeep})";
        await _db.Database.ExecuteSqlRawAsync(query, programId);
        // The deletes have already run at this point, so this only commits whatever tracked
        // changes are pending on the shared context.
        await _db.SaveChangesAsync();
    }

    /// <summary>
    /// Removes rows for every program. RemoveRange enumerates each DbSet, loading all rows into
    /// memory and marking them deleted, and the one save then deletes them.
    /// </summary>
    public async Task ClearSensorDataAsync()
    {
        _db.RemoveRange(_db.ColorSensors);
        _db.RemoveRange(_db.AccelerationSensors);
        _db.RemoveRange(_db.AttitudeSensors);
        _db.RemoveRange(_db.GyroscopeSensors);
        _db.RemoveRange(_db.VelocitySensors);
        _db.RemoveRange(_db.AmbientLightSensors);
        _db.RemoveRange(_db.LocationSensors);

        await _db.SaveChangesAsync();
    }
}
