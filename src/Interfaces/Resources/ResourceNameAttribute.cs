using System;

namespace Interfaces.Resources
{
    /// <summary>
    /// Names the resource key that holds the display text of an enum value.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ResourceNameAttribute : Attribute
    {
        public ResourceNameAttribute(ResourceVariables resourceName)
        {
            ResourceName = resourceName;
        }

        public ResourceVariables ResourceName { get; }
    }
}
