using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Strings
{
    /// <summary>
    /// Base of every string group: each text is a string property whose [DefaultValue] attribute
    /// holds the built-in wording, and whose setter announces the change through Changed.
    /// </summary>
    public abstract class StringGroupBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Announces that the text of the named property has changed.
        /// </summary>
        protected void Changed([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Assigns to every writable string property of the given type the text of its
        /// [DefaultValue] attribute, through the property's setter; properties without the
        /// attribute keep their value.
        /// </summary>
        protected void GetDefaultValues(Type type)
        {
            foreach (var property in type.GetProperties().Where(p => p.PropertyType == typeof(string) && p.CanWrite))
            {
                var defaultValue = (DefaultValueAttribute)property.GetCustomAttributes(typeof(DefaultValueAttribute), true).FirstOrDefault();
                if (defaultValue != null)
                    property.SetValue(this, defaultValue.Value);
            }
        }
    }
}
