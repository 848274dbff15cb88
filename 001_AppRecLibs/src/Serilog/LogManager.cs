/*
 * Creates one Serilog file logger on first use of Instance and keeps it for the life of the
 * process. Each LogError call writes one error entry to it, made of the given name and the
 * exception.
 */
using System;
using System.IO;
using Serilog;

namespace AppRec.Libs.Serilog
{
    /// <summary>
    /// Writes errors through Serilog to logs/apprec-DATE.log in the ApplicationData folder, beside
    /// data.db.
    /// </summary>
    public sealed class LogManager
    {
        private static LogManager _Instance;

        public static LogManager Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new LogManager();
                }
                return _Instance;
            }
        }

        private readonly ILogger logger;

        private LogManager()
        {
            var folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            // With RollingInterval.Day, Serilog puts the date before the extension, so this path
            // gives one file per day named apprec-yyyyMMdd.log. shared: true lets several
            // processes append to that file.
            logger = new LoggerConfiguration()
                .WriteTo.File(Path.Combine(folder, "logs", "apprec-.log"), rollingInterval: RollingInterval.Day, shared: true, flushToDiskInterval: TimeSpan.FromSeconds(1))
                .CreateLogger();
        }

        public void LogError(string name, Exception exc)
        {
            // {Name} is a message-template property, so the name is stored as a structured value
            // as well as in the text.
            logger.Error(exc, "{Name} failed", name);
        }
    }
}
