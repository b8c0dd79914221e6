/*
 * Renders a command byte through one name provider shared by all instances, and whatever
 * GetWithName returns becomes the rendered field.
 */
using Types.CliqApi;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class CommandConverter : IEntityFieldConverter
    {
        private static readonly CommandNameProvider CommandNameProvider = new CommandNameProvider();

        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var command = EntityValueConverter.GetValue<T, byte>(entity);
            return CommandNameProvider.GetWithName(command);
        }
    }
}
