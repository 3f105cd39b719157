namespace MusicStore.Silverlight.Logging
{
    using System.Linq;

    using Castle.Core.Logging;
    using Castle.MicroKernel.Facilities;
    using Castle.MicroKernel.Registration;

    /// <summary>
    /// Registers the ILogger that components receive. The appenders are resolved by name when the
    /// logger is first made, so they may be registered after this facility is added.
    /// </summary>
    public class LoggingFacility : AbstractFacility
    {
        private readonly LoggerConfig _config;

        public LoggingFacility(LoggerConfig config)
        {
            this._config = config;
        }

        protected override void Init()
        {
            Kernel.Register(
                Component
                    .For<ILogger>()
                    .UsingFactoryMethod(kernel => new AppenderLogger(
                        "MusicStore",
                        this._config.Level,
                        this._config.AppendersNames.Select(name => kernel.Resolve<IAppender>(name)).ToArray())));
        }
    }
}
