/*
 * Defines four attributes that attach metadata for entity diagnostics: a header and subheader on a
 * class, and a display name and converter type on a property. The header, subheader and name
 * attributes store their string as given, with no checks. Only the converter attribute checks its
 * argument, and it throws instead of storing a type that fails.
 */
using System;
using System.Linq;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Attribute
{
    [AttributeUsage(AttributeTargets.Class)]
    public class EntitySubheaderAttribute : System.Attribute
    {
        public string Subheader { get; }

        public EntitySubheaderAttribute(string subheader)
        {
            Subheader = subheader;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class EntityConverterAttribute : System.Attribute
    {
        public Type ConverterType { get; }

        /// <summary>
        /// Rejects the type at attribute construction, which happens when the attribute is read by
        /// reflection, not at compile time.
        /// </summary>
        public EntityConverterAttribute(Type type)
        {
            // The type needs either a public parameterless constructor or a public static Create
            // method, and it must implement IEntityFieldConverter or IEntityConverter<>.
            if (type.GetConstructor(new Type[0]) != null
                || type.GetMethod("Create", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static) != null
                )
            {
                // A non-generic converter passes through IsAssignableFrom. A closed generic such
                // as IEntityConverter<Foo> is not assignable to the open IEntityConverter<>, so
                // the type's interfaces are scanned and compared by generic definition.
                if (typeof(IEntityFieldConverter).IsAssignableFrom(type) 
                    || type.GetInterfaces().Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEntityConverter<>)))
                {
                    // This is the only assignment, so any attribute that is constructed carries a
                    // type that passed both checks.
                    ConverterType = type;
                }
                else
                {
                    throw new ArgumentException($"Type {type} not implement IEntityConverter/IEntityConverter<> interface or does not have parameterless constructor or Create static method.");
                }
            }
            else
            {
                // This is the same message as the interface failure, so the text does not show
                // which check failed.
                throw new ArgumentException($"Type {type} not implement IEntityConverter/IEntityConverter<> interface or does not have parameterless constructor or Create static method.");
            }
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class EntityHeaderAttribute : System.Attribute
    {
        public string Header { get; }

        public EntityHeaderAttribute(string header)
        {
            Header = header;
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class EntityNameAttribute : System.Attribute
    {
        public string Name { get; }

        public EntityNameAttribute(string name)
        {
            Name = name;
        }
    }
}
