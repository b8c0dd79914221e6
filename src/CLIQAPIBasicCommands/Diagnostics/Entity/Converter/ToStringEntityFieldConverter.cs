/*
 * Shows a field value through ToString with no comment; a null value gives a null Value.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class ToStringEntityFieldConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var value = EntityValueConverter.GetValue<T, T>(entity);
            return value?.ToString();
        }
    }
}
