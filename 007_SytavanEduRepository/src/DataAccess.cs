/*
 * Builds SQLite options from a file path, as "Data Source=<path>", and hands them to the
 * repository singleton's database context.
 */
namespace Sytavan.Edu.Repository;

using Microsoft.EntityFrameworkCore;
using Sql;

public static class DataAccess
{
    public static void InitializeDatabase(string databasePath)
    {
        var optionsBuilder = new DbContextOptionsBuilder<SytavanEduDatabaseContext>()
            .UseSqlite($"Data Source={databasePath}");

        SytavanEduRepository.Instance.SetDatabaseOptions(optionsBuilder);
    }
}
