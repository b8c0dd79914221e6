using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Customers
{
	/// <summary>
	/// This exception is thrown when  CLIQPreparationMarking is NULL or BLANK for a Custmer with specific/client schema type and value Y
	/// </summary>
	public class OnlineValidationCLIQPreparationMarkingEmptyOrNullException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when  CLIQPreparationMarking is NULL or BLANK for a Custmer with specific/client schema type and value Y
		/// </summary>
		public OnlineValidationCLIQPreparationMarkingEmptyOrNullException(Exception innerException = null) : base(innerException)
		{

		}
	}
}
