namespace MusicStore.Silverlight.Infrastructure
{
    using System;

    using Castle.MicroKernel.Registration;
    using Castle.Windsor;

    /// <summary>
    /// IServiceLocator over a Windsor container. It registers itself in the container, so
    /// components that take an IServiceLocator (PageProvider) receive this one.
    /// </summary>
    public class CastleWindsorServiceLocator : IServiceLocator
    {
        private readonly IWindsorContainer _container;

        public CastleWindsorServiceLocator(IWindsorContainer container)
        {
            this._container = container;
            this._container.Register(Component.For<IServiceLocator>().Instance(this));
        }

        public T Resolve<T>()
        {
            return this._container.Resolve<T>();
        }

        public T Resolve<T>(string name)
        {
            return this._container.Resolve<T>(name);
        }

        public bool CanResolve(string name)
        {
            return this._container.Kernel.HasComponent(name);
        }

        public void Configure(Action<object> configAction)
        {
            configAction(this._container);
        }
    }
}
