using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.CLIQPreparation
{
	/// <summary>
	/// This exception is thrown when firmware is enabled but no firmware specified
	/// </summary>
	public class OnlineValidationCLIQPreparationSettingsFirmwareNotValidException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when firmware is enabled but no firmware specified
		/// </summary>
		public OnlineValidationCLIQPreparationSettingsFirmwareNotValidException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
