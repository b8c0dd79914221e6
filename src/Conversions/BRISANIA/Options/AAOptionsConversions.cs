using CustomExceptions.CLIQ.Options;

namespace Conversions.BRISANIA.Options
{
	/// <summary>
	/// Static class holding methods to convert from and to values in the AA Key Options.
	/// </summary>
	public static class AAOptionsConversions
	{
		/// <summary>
		/// Converts a raw byte AA Key battery level value to its textual equivolent.
		/// </summary>
		/// <param name="batteryLevel">The value to be converted.</param>
		/// <returns>The string representation of the battery level value.</returns>
		/// <exception cref="CLIQAAOptionsBatteryLevelNotValidException">When attempting to read an invalid battery level.</exception>
		public static string BatteryLevelToString(byte batteryLevel)
		{
			// Each raw level 0x00 to 0x0F maps to a fixed voltage shown with two decimals, for
			// example 0x05 gives 2.65 and 0x0f gives 3.06. The steps are about 0.04 apart, but not
			// evenly. The decimal mark follows the current culture, so 2.65 may show as 2,65.
			switch(batteryLevel)
			{
				case 0x00:
					return string.Format("{0:0.00}", 2.44f);

				case 0x01:
					return string.Format("{0:0.00}", 2.48f);

				case 0x02:
					return string.Format("{0:0.00}", 2.53f);

				case 0x03:
					return string.Format("{0:0.00}", 2.57f);

				case 0x04:
					return string.Format("{0:0.00}", 2.61f);

				case 0x05:
					return string.Format("{0:0.00}", 2.65f);

				case 0x06:
					return string.Format("{0:0.00}", 2.69f);

				case 0x07:
					return string.Format("{0:0.00}", 2.73f);

				case 0x08:
					return string.Format("{0:0.00}", 2.78f);

				case 0x09:
					return string.Format("{0:0.00}", 2.82f);

				case 0x0a:
					return string.Format("{0:0.00}", 2.86f);

				case 0x0b:
					return string.Format("{0:0.00}", 2.90f);

				case 0x0c:
					return string.Format("{0:0.00}", 2.94f);

				case 0x0d:
					return string.Format("{0:0.00}", 2.99f);

				case 0x0e:
					return string.Format("{0:0.00}", 3.02f);

				case 0x0f:
					return string.Format("{0:0.00}", 3.06f);

				default:
					// Raw levels above 0x0F are not valid and throw rather than returning text.
					throw new CLIQAAOptionsBatteryLevelNotValidException(batteryLevel);
			}
		}
	}
}
