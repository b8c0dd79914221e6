/*
 * Renders an acknowledgment byte by passing it to a static name provider shared by all instances
 * and returning whatever that provider produces for it.
 */
using Types.CliqApi;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class CommandStatusConverter : IEntityFieldConverter
    {
        private static readonly AcknowledgmentNameProvider AcknowledgmentNameProvider = new AcknowledgmentNameProvider();

        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var ack = EntityValueConverter.GetValue<T, byte>(entity);
            return AcknowledgmentNameProvider.GetWithName(ack);
        }
    }
}
