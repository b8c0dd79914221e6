/*
 * Reads a ushort field from the entity and shows it through the ToHex extension instead of as a
 * decimal number.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;
using CLIQAPIBasicCommands.Extensions;

namespace CLIQAPIBasicCommands.Diagnostics.Parser.Asic2Parser
{
	public class HexEntityFieldConverter : IEntityFieldConverter
	{
		public ValueEntityWithOptionalComment Convert<T>(T entity)
		{
			var value = EntityValueConverter.GetValue<T, ushort>(entity);

			return (ValueEntityWithOptionalComment) value.ToHex();
		}
	}
}
