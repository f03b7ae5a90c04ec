using Microsoft.Extensions.Logging;

namespace Sytavan.Edu.Helper
{
    /// <summary>
    /// The app's log, written through Microsoft.Extensions.Logging to the debug output. GetLogger
    /// and LogLevel are handed to the robot SDK so that its log goes the same way.
    /// </summary>
    public class Logger
    {
        private static readonly Lazy<Logger> _instance = new Lazy<Logger>(() => new Logger());

        private readonly ILoggerFactory _loggerFactory;
        private readonly ILogger _logger;

        private Logger()
        {
            LogLevel = LogLevel.Debug;
            _loggerFactory = LoggerFactory.Create(builder => builder.AddDebug().SetMinimumLevel(LogLevel));
            _logger = _loggerFactory.CreateLogger("Sytavan.Edu");
        }

        public static Logger Instance => _instance.Value;

        public LogLevel LogLevel { get; }

        public ILogger GetLogger()
        {
            return _logger;
        }

        public void Debug(string message)
        {
            _logger.LogDebug("{Message}", message);
        }

        public void Debug(Exception exception, string message)
        {
            _logger.LogDebug(exception, "{Message}", message);
        }

        public void Information(string message)
        {
            _logger.LogInformation("{Message}", message);
        }

        public void Warning(string message)
        {
            _logger.LogWarning("{Message}", message);
        }

        /// <summary>isCalledFromUIThread is the caller's note of where it runs; the log is the same.</summary>
        public void Error(string message, bool isCalledFromUIThread = false)
        {
            _logger.LogError("{Message}", message);
        }

        public void Error(Exception exception, bool isCalledFromUIThread)
        {
            _logger.LogError(exception, "{Message}", exception.Message);
        }

        public void Error(Exception exception, string? message = null, bool isCalledFromUIThread = false)
        {
            _logger.LogError(exception, "{Message}", message ?? exception.Message);
        }
    }
}
