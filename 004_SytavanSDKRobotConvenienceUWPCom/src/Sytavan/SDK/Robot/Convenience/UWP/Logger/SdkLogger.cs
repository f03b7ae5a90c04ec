/*
 * Provides one logging front end for the whole SDK. Each level method forwards to the ILogger
 * given to SetLogger. While no logger is set, messages go to the debug output with a UTC timestamp
 * through ConsoleLog, which splits long text into 1000-character pieces. The format overloads run
 * string.Format and then take the same path.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Text;

namespace Sytavan.SDK.Robot.Convenience.UWP.Logger
{
    public class SdkLogger
    {
        /// <summary>
        /// Lazy&lt;T&gt; in its default mode creates the single instance once, even when it is
        /// first touched from several threads.
        /// </summary>
        private static readonly Lazy<SdkLogger> lazy =
            new Lazy<SdkLogger>(() => new SdkLogger());

        public static SdkLogger Instance { get { return lazy.Value; } }

        private ILogger _logger;
        private LogLevel _level = LogLevel.Information;
        private static int _chunkSize = 1000;
        private const string LogFormatString = "{0} [OBX] {1}\n";

        private SdkLogger()
        {
        }

        /// <summary>
        /// Can be called at any time; anything logged before it goes to the debug output. The level
        /// is stored, but only Verbose reads it.
        /// </summary>
        public void SetLogger(ILogger logger, LogLevel level = LogLevel.Information)
        {
            _logger = logger;
            _level = level;
        }

        /// <summary>
        /// LogLevel.Trace is the lowest level, so this check passes for every level; the message is
        /// then sent as LogDebug.
        /// </summary>
        public void Verbose(string message)
        {
            if (_level >= LogLevel.Trace)
            {
                _logger?.LogDebug(message);
                if (_logger == null)
                {
                    ConsoleLog(message);
                }
            }
        }

        public void Warn(string format, params object[] arguments)
        {
            Warn(string.Format(format, arguments));
        }

        public void Warn(string message)
        {
            _logger?.LogWarning(message);
            if (_logger == null)
            {
                ConsoleLog(message);
            }
        }

        public void Error(string format, params object[] arguments)
        {
            Error(string.Format(format, arguments));
        }

        public void Error(string message)
        {
            _logger?.LogError(message);
            if (_logger == null)
            {
                ConsoleLog(message);
            }
        }

        public void Error(Exception ex, string message)
        {
            _logger?.LogError(ex, message);
            if (_logger == null)
            {
                ConsoleLog(message + " " + ex);
            }
        }

        public void Debug(string format, params object[] arguments)
        {
            Debug(string.Format(format, arguments));
        }

        public void Debug(string message)
        {
            _logger?.LogDebug(message);
            if (_logger == null)
            {
                ConsoleLog(message);
            }
        }

        public void Information(string format, params object[] arguments)
        {
            Information(string.Format(format, arguments));
        }

        public void Information(string message)
        {
            _logger?.LogInformation(message);
            if (_logger == null)
            {
                ConsoleLog(message);
            }
        }

        /// <summary>
        /// Builds "timestamp [OBX] message" plus a newline, then writes it in slices: a
        /// 2500-character line goes out as 1000, 1000 and 500 characters. Debug.Write is
        /// conditional on the DEBUG symbol, so builds without it write nothing.
        /// </summary>
        private void ConsoleLog(string log)
        {
            string timestamp = DateTime.UtcNow.ToString("T");
            StringBuilder logStringBuilder = new StringBuilder();
            logStringBuilder.AppendFormat(LogFormatString, timestamp, log);
            string logFinalStringToLog = logStringBuilder.ToString();

            if (logFinalStringToLog.Length > _chunkSize)
            {
                for (var i = 0; i < logFinalStringToLog.Length; i += _chunkSize)
                {
                    int length = _chunkSize;
                    if (i + length > logFinalStringToLog.Length)
                    {
                        length = logFinalStringToLog.Length - i;
                    }

                    System.Diagnostics.Debug.Write(logFinalStringToLog.Substring(i, length));
                }
            }
            else
            {
                System.Diagnostics.Debug.Write(logFinalStringToLog);
            }
        }
    }
}
