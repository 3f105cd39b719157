namespace MusicStore.Silverlight.Logging
{
    using Castle.Core.Logging;

    /// <summary>
    /// Entries below Level are dropped; the rest go to the appenders registered under these names.
    /// </summary>
    public class LoggerConfig
    {
        public LoggerLevel Level { get; set; }

        public string[] AppendersNames { get; set; }
    }
}
