/*
 * Renders a byte array field as comma-separated two-digit uppercase hex, for example { 1, 171 }
 * becomes "0x01, 0xAB", and an empty array becomes an empty string.
 */
using System.Linq;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;
using CLIQAPIBasicCommands.Extensions;
using Convert = CLIQAPIBasicCommands.Diagnostics.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
	public class ByteArraySummaryConverter : IEntityFieldConverter
	{
		public ValueEntityWithOptionalComment Convert<T>(T entity)
		{
			var value = EntityValueConverter.GetValue<T, byte[]>(entity);

			var joinedString = string.Join(", ", value.Select(x => $"0x{x:X2}"));

			return (ValueEntityWithOptionalComment) joinedString;
		}
	}
}
