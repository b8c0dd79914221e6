using System;

namespace Commands.Annotations
{
    /// <summary>
    /// Marks a class as an items control, so XamlItemBindingOfItemsControlAttribute properties can
    /// refer to it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class XamlItemsControlAttribute : Attribute
    {
    }

    /// <summary>
    /// Indicates that marked property express bound value of containing <see cref="XamlItemsControlAttribute"/>
    /// Used in XAML
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class XamlItemBindingOfItemsControlAttribute : Attribute
    {
    }
}
