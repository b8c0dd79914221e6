using System.ComponentModel;

namespace Utilities
{
    /// <summary>
    /// Base of the bindable model classes: Changed raises PropertyChanged for the named property.
    /// </summary>
    public abstract class PropertyChangedNotifierSource : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void Changed(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
