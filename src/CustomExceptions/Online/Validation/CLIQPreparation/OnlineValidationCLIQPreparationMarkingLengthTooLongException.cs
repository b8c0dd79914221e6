using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.CLIQPreparation
{
	/// <summary>
	/// This exception is thrown when CLIQ Preparation Marking length is too long
	/// </summary>
	public class OnlineValidationCLIQPreparationMarkingLengthTooLongException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when CLIQ Preparation Marking length is too long
		/// </summary>
		public OnlineValidationCLIQPreparationMarkingLengthTooLongException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
