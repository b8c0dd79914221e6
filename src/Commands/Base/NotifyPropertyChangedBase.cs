using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Commands.Base
{
    /// <summary>
    /// INotifyPropertyChanged for bound objects; a derived class is told when the first listener
    /// subscribes and when the last one leaves, so it can hold outside subscriptions only while it
    /// is listened to.
    /// </summary>
    public abstract class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        private PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                bool first = _propertyChanged == null;
                _propertyChanged += value;
                if (first && _propertyChanged != null)
                {
                    OnPropertyChangedFirstSubscribing();
                }
            }
            remove
            {
                if (_propertyChanged == null)
                {
                    return;
                }
                _propertyChanged -= value;
                if (_propertyChanged == null)
                {
                    OnPropertyChangedLastUnsubscribed();
                }
            }
        }

        protected virtual void OnPropertyChangedFirstSubscribing()
        {
        }

        protected virtual void OnPropertyChangedLastUnsubscribed()
        {
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged, unless the value is unchanged.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
