/*
 * Renders a board manufacturer code as its number plus a name comment chosen by a switch.
 */
using Optional;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class ManufacturerEntityFieldConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            short code = EntityValueConverter.GetValue<T, short>(entity);
            // Some rather than SomeNotNull, since FormatComment returns a string for every code.
            return new ValueEntityWithOptionalComment(code.ToString(), FormatComment(code).Some());
        }

        private static string FormatComment(short code)
        {
            switch (code)
            {
                case 1:
                    return "Hana";
                case 2:
                    return "Hybrid";
                case 3:
                    return "Selmic";
                default:
                    // Codes other than 1, 2 and 3 still get a comment.
                    return "Unknown";
            }
        }
    }
}
