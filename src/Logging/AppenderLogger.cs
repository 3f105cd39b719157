/*
 * Castle logger that passes each entry surviving LevelFilteredLogger's check to every appender, in
 * array order. Child loggers share the same array and level and extend the name with a dot:
 * "MusicStore" with "Views" becomes "MusicStore.Views".
 */
namespace MusicStore.Silverlight.Logging
{
    using System;

    using Castle.Core.Logging;

    /// <summary>
    /// Hands every entry that passes the level filter to each of its appenders.
    /// </summary>
    public class AppenderLogger : LevelFilteredLogger
    {
        private readonly IAppender[] _appenders;

        public AppenderLogger(string name, LoggerLevel level, IAppender[] appenders)
            : base(name, level)
        {
            this._appenders = appenders;
        }

        public override ILogger CreateChildLogger(string loggerName)
        {
            return new AppenderLogger(this.Name + "." + loggerName, this.Level, this._appenders);
        }

        protected override void Log(LoggerLevel loggerLevel, string loggerName, string message, Exception exception)
        {
            // There is no catch, so an appender that throws skips the later ones and passes the
            // exception to the caller.
            foreach (var appender in this._appenders)
            {
                appender.Log(loggerLevel, loggerName, message, exception);
            }
        }
    }
}
