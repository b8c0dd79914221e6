using CustomExceptions.Entities.CLIQ;
using Types.ComSec.General;
using Types.ElectronicProducts.ElectronicProductList;

namespace Conversions.BRISANIA.Programming
{
	/// <summary>
	/// Class holding methods to convert programming types (modes and motor direction) to and from primitive types.
	/// </summary>
	public static class ComSecProgrammingConversions
	{
		/// <summary>
		/// Method that converts an integer to a <see cref="ComSecProgrammingMode"/>.
		/// </summary>
		/// <param name="mode">The value to convert.</param>
		/// <returns>The <see cref="ComSecProgrammingMode"/>.</returns>
		/// <exception cref="CLIQProgrammingModeTypeNotValidException">If the given mode is not defined in the protocol.</exception>
		public static ComSecProgrammingMode IntToProgrammingMode(int mode)
		{
			// Only the lower four bits hold the mode
			mode &= 0x0F;

			// After masking, values 5 to 15 are the only ones that reach the exception, and the
			// cast to byte is lossless because the masked value is at most 15. For example, 0x21
			// masks to 0x01 and gives ProgrammingAndAuthorization.
			switch (mode)
			{
				case 0x00:
					return ComSecProgrammingMode.NoMode;

				case 0x01:
					return ComSecProgrammingMode.ProgrammingAndAuthorization;

				case 0x02:
					return ComSecProgrammingMode.DiagnosticAndRelearn;

				case 0x03:
					return ComSecProgrammingMode.ProgramA4SmartPromb;

				case 0x04:
					return ComSecProgrammingMode.PrivateCommandMode;

				default:
					throw new CLIQProgrammingModeTypeNotValidException((byte)mode);
			}
		}

		/// <summary>
		/// Method that converts a <see cref="ComSecProgrammingMode"/> to a short.
		/// </summary>
		/// <param name="mode">The mode to be converted.</param>
		/// <returns>The converted value.</returns>
		public static short ProgrammingModeToShort(ComSecProgrammingMode mode)
		{
			// The result is the mode's underlying enum value.
			return (short)(int)mode;
		}

		/// <summary>
		/// Method that converts a <see cref="MotorDirectionType"/> to a short.
		/// </summary>
		/// <param name="motorDirection">The motor direction to be converted.</param>
		/// <returns>The converted value.</returns>
		public static short MotorDirectionTypeToShort(MotorDirectionType motorDirection)
		{
			// The result is the direction's underlying enum value.
			return (short)(int)motorDirection;
		}
	}
}
