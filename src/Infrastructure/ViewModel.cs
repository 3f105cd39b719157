/*
 * Base view model with a back reference to its view, which the container's initialization facility
 * fills in, and a busy flag that only subclasses can set, written through the base class's
 * InnerSet under the name "IsBusy".
 */
namespace MusicStore.Silverlight.Infrastructure
{
    public class ViewModel : Model, IViewModel
    {
        private bool _isBusy;

        public IView View { get; set; }
        
        public bool IsBusy
        {
            get { return this._isBusy; }
            protected set { this.InnerSet(ref this._isBusy, value, "IsBusy"); }
        }
    }
}
