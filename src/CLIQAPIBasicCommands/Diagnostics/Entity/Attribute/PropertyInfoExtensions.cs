using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Attribute
{
    public static class PropertyInfoExtensions
    {
        /// <summary>
        /// The property's attributes of type T (a class or an interface), including those set on the
        /// property it overrides.
        /// </summary>
        public static IEnumerable<T> GetInheritedCustomAttributes<T>(this PropertyInfo property) where T : class
        {
            return System.Attribute.GetCustomAttributes(property, true).OfType<T>();
        }
    }
}
