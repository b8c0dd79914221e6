/*
 * Maps a byte configuration value to a fixed label; the returned strings become the result through
 * an implicit conversion to ValueEntityWithOptionalComment.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class BigCapConfigurationConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            byte configuration = EntityValueConverter.GetValue<T, byte>(entity);
            switch (configuration)
            {
                case 1:
                    return "Single BigCap";
                case 2:
                    return "Dual BigCaps";
                default:
                    // Other values are shown with the entity argument as passed in.
                    return $"Unknown ({entity})";
            }
        }
    }
}
