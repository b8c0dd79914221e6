using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.CLIQPreparation
{
	/// <summary>
	/// This exception is thrown when bootloader is enabled but no bootloader specified
	/// </summary>
	public class OnlineValidationCLIQPreparationSettingsBootloaderNotValidException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when bootloader is enabled but no bootloader specified
		/// </summary>
		public OnlineValidationCLIQPreparationSettingsBootloaderNotValidException(Exception innerException = null) : base(innerException)
		{

		}
	}
}
