/*
 * Reads the raw zero-terminated text and hands it to CymenexStringFormatter, which returns both
 * the shown value and the hex comment.
 */
using CLIQAPIUtils.General;
using Optional;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    /// <summary>
    /// Shows an CYMENEX string together with its hex form as the comment.
    /// </summary>
    public class CymenexStringEntityFieldConverter : IEntityFieldConverter
    {
        private readonly CymenexStringFormatter _cymenexStringFormatter = new CymenexStringFormatter();

        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var zeroTerminatedRawString = EntityValueConverter.GetValue<T, string>(entity);
            var (value, comment) =
                _cymenexStringFormatter.ConvertToHexStringWithPaddingSigns(zeroTerminatedRawString);
            // SomeNotNull turns a null comment into None; an empty comment still counts as
            // present.
            return new ValueEntityWithOptionalComment(value, comment.SomeNotNull());
        }
    }
}
