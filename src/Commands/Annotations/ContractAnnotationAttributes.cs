using System;

namespace Commands.Annotations
{
    /// <summary>
    /// Indicates to ReSharper that the method has assertion. The exception if throws in case of the assert failed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class AssertionMethodAttribute : Attribute
    {
        /// <summary>
        /// A marker only; the condition parameter is marked separately by
        /// AssertionConditionAttribute.
        /// </summary>
        public AssertionMethodAttribute()
        {
        }
    }

    /// <summary>
    ///   Indicates the condition parameter of the assertion method. The method itself should be
    ///   marked by <see cref="AssertionMethodAttribute"/> attribute. The mandatory argument of
    ///   the attribute is the assertion type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AssertionConditionAttribute : Attribute
    {
        /// <summary>
        /// The condition type says which argument value makes the assertion fail.
        /// </summary>
        public AssertionConditionAttribute(AssertionConditionType conditionType)
        {
            ConditionType = conditionType;
        }


        /// <summary>
        /// Set once in the constructor; the private setter keeps it read-only outside the class.
        /// </summary>
        public AssertionConditionType ConditionType { get; private set; }
    }

    /// <summary>
    /// Obsolete, so any use raises a compiler warning pointing to the contract annotation form.
    /// </summary>
    [Obsolete("Use [ContractAnnotation('=> halt')] instead")]
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class TerminatesProgramAttribute : Attribute
    {
        public TerminatesProgramAttribute()
        {
        }
    }

    /// <summary>
    ///   Indicates that a method is a pure LINQ method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class LinqTunnelAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a parameter whose enumerable argument is not enumerated by the method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class NoEnumerationAttribute : Attribute
    {
    }
}
