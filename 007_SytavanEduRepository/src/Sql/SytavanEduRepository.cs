namespace Sytavan.Edu.Repository.Sql
{
    using System;
    using Microsoft.EntityFrameworkCore;

    /// <summary>
    /// The sytavan program respository used to access internal data.
    /// </summary>
    public class SytavanEduRepository
    {
        /// <summary>
        ///  The _dbOptions
        /// </summary>
        private DbContextOptions<SytavanEduDatabaseContext> _dbOptions;

        /// <summary>
        /// Gets the Instance
        /// </summary>
        public static SytavanEduRepository Instance => lazy.Value;

        /// <summary>
        /// The lazily created single instance.
        /// </summary>
        private static readonly Lazy<SytavanEduRepository> lazy = new Lazy<SytavanEduRepository>(() => new SytavanEduRepository());

        /// <summary>
        /// Initializes a new instance of the <see cref="SytavanEduRepository"/> class.
        /// </summary>
        private SytavanEduRepository()
        {
        }

        /// <summary>
        /// Raised when the user's challenges have changed.
        /// </summary>
        public event EventHandler UserChallengesChangedHandler;

        /// <summary>
        /// The SetDatabaseOptions
        /// </summary>
        /// <param name="dbOptionsBuilder">The dbOptionsBuilder<see cref="DbContextOptionsBuilder{SytavanEduDatabaseContext}"/></param>
        public void SetDatabaseOptions(DbContextOptionsBuilder<SytavanEduDatabaseContext> dbOptionsBuilder)
        {
            // These options are kept for every context the repository properties create
            // afterwards, so this method must run before any of them is read; until then each
            // property builds a context with null options.
            _dbOptions = dbOptionsBuilder.Options;
            using var context = new SytavanEduDatabaseContext(_dbOptions);

            // Applies any pending migrations at startup, so the schema is current before the first
            // repository is handed out.
            context.Database.Migrate();
        }

        /// <summary>
        /// Gets the program repositories.
        /// </summary>
        public ProgramRepository Programs => new ProgramRepository(new SytavanEduDatabaseContext(_dbOptions));

        /// <summary>
        /// Gets the Activities
        /// </summary>
        public ActivitiesRepository Activities => new ActivitiesRepository(new SytavanEduDatabaseContext(_dbOptions));

        /// <summary>
        /// Gets the Challenges
        /// </summary>
        public ChallengeRepository Challenges => new ChallengeRepository(new SytavanEduDatabaseContext(_dbOptions));

        /// <summary>
        /// Gets the ConfigurationRepository
        /// </summary>
        public ConfigurationRepository ConfigurationRepository => new ConfigurationRepository(new SytavanEduDatabaseContext(_dbOptions));

        /// <summary>
        /// Gets the home repository.
        /// </summary>
        public HomeRepository HomeFeed => new HomeRepository(new SytavanEduDatabaseContext(_dbOptions));

        /// <summary>
        /// Gets the account repository.
        /// </summary>
        public AccountRepository Accounts => new AccountRepository(new SytavanEduDatabaseContext(_dbOptions));

        /// <summary>
        /// Gets the SensorData
        /// </summary>
        public SensorDataRepository SensorData => new SensorDataRepository(new SytavanEduDatabaseContext(_dbOptions));

        /// <summary>
        /// Gets the Messages
        /// </summary>
        public MessageRepository Messages => new MessageRepository(new SytavanEduDatabaseContext(_dbOptions));

        /// <summary>
        /// Notifies listeners that the user's challenges have changed.
        /// </summary>
        public void UserChallengesChanged()
        {
            // The handler is copied by the null-conditional call, so a listener removed on another
            // thread cannot cause a null reference here; with no listeners nothing happens.
            UserChallengesChangedHandler?.Invoke(this, new EventArgs());
        }
    }
}
