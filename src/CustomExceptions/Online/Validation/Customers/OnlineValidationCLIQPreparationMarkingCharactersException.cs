using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Customers
{
	/// <summary>
	/// This exception is thrown when some characters are wrong in the CLIQPreparationMarking field of a Customer
	/// </summary>
	public class OnlineValidationCLIQPreparationMarkingCharactersException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when some characters are wrong in the CLIQPreparationMarking field of a Customer
		/// </summary>
		public OnlineValidationCLIQPreparationMarkingCharactersException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
