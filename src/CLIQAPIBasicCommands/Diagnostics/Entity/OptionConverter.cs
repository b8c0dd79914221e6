/*
 * Renders an ElementOptionCollection field as a small text table. The header shows the collection
 * name and value in decimal and hex. Each option adds one row with its name, its value and no
 * comment.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;
using Optional;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
	public class OptionConverter : IEntityFieldConverter
	{
		/// <summary>
		/// One table builder is held for the life of this converter and receives every header and
		/// row that Convert writes.
		/// </summary>
		private readonly IPlainTextTableConverter _converter;

		/// <summary>
		/// Wires in the default PlainTextTableConverter, while the public constructor accepts any
		/// other implementation.
		/// </summary>
		public static OptionConverter Create()
		{
			return new OptionConverter(new PlainTextTableConverter());
		}

		public OptionConverter(IPlainTextTableConverter plainTextTableConverter)
		{
			_converter = plainTextTableConverter;
		}

		public ValueEntityWithOptionalComment Convert<T>(T entity)
		{
			var value = EntityValueConverter.GetValue<T, ElementOptionCollection>(entity);

			_converter.SetHeader($"{value.Name}: {value.Value} 0x{value.Value:X2}");

			foreach (var option in value.Options)
			{
				_converter.AddRow(option.Name.Some(), option.Value, Option.None<string>());
			}

			return (ValueEntityWithOptionalComment) _converter.GetTable();
		}
	}
}
