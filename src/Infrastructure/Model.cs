namespace MusicStore.Silverlight.Infrastructure
{
    using System.ComponentModel;

    /// <summary>
    /// Base of bindable objects: each InnerSet stores the value and raises PropertyChanged.
    /// </summary>
    public class Model : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void InnerSet<T>(ref T field, T value, string propertyName)
        {
            field = value;

            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
