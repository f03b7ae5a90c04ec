/*
 * Builds a database context backed by a local SQLite file, for Entity Framework Core design-time
 * tools such as migrations, which call this factory when they cannot get a context from the app.
 */
namespace Sytavan.Edu.Repository.Sql
{
    using global::Sytavan.Edu.Repository.Sql;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Design;

    /// <summary>
    ///  Defines the <see cref="SytavanEduDatabaseContextFactory" />
    /// </summary>
    public class SytavanEduDatabaseContextFactory : IDesignTimeDbContextFactory<SytavanEduDatabaseContext>
    {
        /// <summary>
        /// The CreateDbContext
        /// </summary>
        /// <param name="args">The args<see cref="string[]"/></param>
        /// <returns>The <see cref="SytavanEduDatabaseContext"/></returns>
        public SytavanEduDatabaseContext CreateDbContext(string[] args)
        {
            var optionsBuilder = new DbContextOptionsBuilder<SytavanEduDatabaseContext>();

            // The data source is a relative file name, so the database file is resolved against
            // the process's current working directory.
            var connectionString = "Data Source=SytavanMigrate.db";

            optionsBuilder.UseSqlite(connectionString);

            // The args parameter is ignored, so every call yields a context on the same database
            // file.
            return new SytavanEduDatabaseContext(optionsBuilder.Options);
        }
    }
}
