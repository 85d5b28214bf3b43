/*
 * Writes log messages as plain text lines appended to one file, with a provider that creates the
 * folder up front and hands out loggers bound to that path.
 */
using Microsoft.Extensions.Logging;

namespace GaldaRix.Logging
{
    public class FileLoggerProvider : ILoggerProvider
    {
        private readonly string _path;

        public FileLoggerProvider(string path)
        {
            _path = path;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
        }

        public ILogger CreateLogger(string categoryName)
        {
            return new FileLogger(_path);
        }

        public void Dispose() { }
    }

    public class FileLogger : ILogger
    {
        private readonly string _path;
        /// <summary>
        /// Static, so every FileLogger instance in the process shares one lock and appends from
        /// different categories never interleave within this process.
        /// </summary>
        private static readonly object _lock = new object();

        public FileLogger(string path)
        {
            _path = path;
        }

        public IDisposable BeginScope<TState>(TState state) => null;

        /// <summary>
        /// Always true, so the check in Log never skips a message.
        /// </summary>
        public bool IsEnabled(LogLevel logLevel) => true;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception exception, Func<TState, Exception, string> formatter)
        {
            if (!IsEnabled(logLevel)) return;

            lock (_lock)
            {
                File.AppendAllText(_path,
                    $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{logLevel}] {formatter(state, exception)}{Environment.NewLine}");
            }
        }
    }
}
