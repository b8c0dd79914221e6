using System;

namespace Commands.Annotations
{
    /// <summary>
    ///   ASP.NET DataField member attribute. If applied to a system method or property, indicates that it will
    ///   is valid and DataField member for ASPX code completion.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class AspDataFieldAttribute : Attribute
    {
        /// <summary>
        /// Parameterless marker; its presence alone offers the member for DataField completion.
        /// </summary>
        public AspDataFieldAttribute()
        {
        }
    }

    /// <summary>
    ///   ASP.NET DataFields member attribute. If applied to a system method or property, indicates that it will
    ///   is valid and DataFields member for ASPX code completion.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class AspDataFieldsAttribute : Attribute
    {
        /// <summary>
        /// Parameterless marker, like the single DataField variant but for DataFields.
        /// </summary>
        public AspDataFieldsAttribute()
        {
        }
    }

    /// <summary>
    ///   ASP.NET Insert method member attribute. If applied to a string property, indicates that it will
    ///   is valid and Insert method-name member for ASPX code completion.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class AspMethodPropertyAttribute : Attribute
    {
    }

    /// <summary>
    ///   ASP.NET type property attribute. If applied to a string property, indicates that it will
    ///   is valid and will contain type name for typical .NET completion and containing assembly - as string.
    ///   For non-typical usage, you might disable 'Create reference for type name'
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class AspTypePropertyAttribute : Attribute
    {
        /// <summary>
        /// Passing false keeps the type name from creating constructor references, for non-typical
        /// use.
        /// </summary>
        public AspTypePropertyAttribute(bool createConstructorReferences)
        {
            // Stored once; the private setter keeps it fixed after construction.
            CreateConstructorReferences = createConstructorReferences;
        }

        /// <summary>
        /// Read by tools to decide whether the type name also refers to its constructors.
        /// </summary>
        public bool CreateConstructorReferences { get; private set; }
    }

    /// <summary>
    ///   Razor attribute. Indicates that the marked method is a common helper method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RazorHelperCommonAttribute : Attribute
    {
    }

    /// <summary>
    ///   Razor attribute. Indicates that the value of the marked property is used as a layout path, 
    ///   around which the view is wrapped for rendering.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RazorLayoutAttribute : Attribute
    {
    }

    /// <summary>
    ///   Razor attribute. Indicates that the marked method is writing value to the page output.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RazorWriteLiteralMethodAttribute : Attribute
    {
    }

    /// <summary>
    ///   Razor attribute. Indicates that the marked method is writing a template to the page output.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RazorWriteMethodAttribute : Attribute
    {
    }

    /// <summary>
    ///   Razor attribute. Indicates that the marked parameter is a Razor template.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class RazorWriteMethodParameterAttribute : Attribute
    {
    }
}
