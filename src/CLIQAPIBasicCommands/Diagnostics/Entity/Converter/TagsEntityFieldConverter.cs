/*
 * Renders a short tags value as its number plus a comment about the JTAG connection, read from the
 * lowest bit.
 */
using Optional;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class TagsEntityFieldConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            return ConvertTags(EntityValueConverter.GetValue<T, short>(entity));
        }

        private static ValueEntityWithOptionalComment ConvertTags(short tags)
        {
            // Only bit 0 matters: 3 reads as enabled and 2 as disabled.
            bool IsJTag() => (tags & 1) == 1;

            Option<string> jTagComment = (IsJTag() ? "JTAG connection enabled" : "JTAG connection disabled").SomeNotNull();
            
            return new ValueEntityWithOptionalComment(tags.ToString(), jTagComment);
        }
    }
}
