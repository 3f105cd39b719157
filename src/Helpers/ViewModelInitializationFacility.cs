namespace MusicStore.Silverlight.Helpers
{
    using Castle.MicroKernel;
    using Castle.MicroKernel.Facilities;
    using Castle.Windsor;

    using MusicStore.Silverlight.Infrastructure;
    using Castle.Core;

    /// <summary>
    /// This will be automatically be called by the container
    /// for each component created by the container that is an IView.
    /// </summary>
    public class ViewModelInitializationFacility : AbstractFacility
    {
        
        protected override void Init()
        {
            // Fires for every component the kernel creates; non-views are skipped below.
            Kernel.ComponentCreated += Kernel_ComponentCreated;
        }

        private void Kernel_ComponentCreated(ComponentModel model, object instance)
        {
            // Wires up the view <--> viewmodel
            var view = instance as IView;
            
            if (view != null)
            {
                // Precondition: every container-built IView already has its ViewModel set, as
                // Album's constructor does, otherwise this dereference throws.
                view.ViewModel.View = view;
            }
        }
    }
}
