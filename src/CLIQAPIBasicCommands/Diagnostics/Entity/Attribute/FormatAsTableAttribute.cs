/*
 * Property-only attribute carrying a WhenEmpty text, which defaults to "Empty".
 */
using System;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Attribute
{
    [AttributeUsage(AttributeTargets.Property)]
    public class FormatAsTableAttribute : System.Attribute
    {
        public string WhenEmpty { get; set; } = "Empty";
    }
}
