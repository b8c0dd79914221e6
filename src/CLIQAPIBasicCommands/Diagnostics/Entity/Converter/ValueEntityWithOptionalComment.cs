/*
 * Result of each converter: the shown text and an optional comment.
 */
using Optional;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class ValueEntityWithOptionalComment
    {
        public string Value { get; }
        public Option<string> Comment { get; }

        public ValueEntityWithOptionalComment(string value, Option<string> comment)
        {
            Value = value;
            Comment = comment;
        }

        /// <summary>
        /// Lets converters return a plain string, which becomes a value with no comment.
        /// </summary>
        public static implicit operator ValueEntityWithOptionalComment(string value)
        {
            return new ValueEntityWithOptionalComment(value, Option.None<string>());
        }
    }
}
