using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.CLIQPreparation
{
	/// <summary>
	/// This exception is thrown when element type data is not right based on ElementType (only allow KeyPlusClient or MasterKey)
	/// </summary>
	public class OnlineValidationCLIQPreparationElementTypeNotValidException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when element type data is not right based on ElementType (only allow KeyPlusClient or MasterKey)
		/// </summary>
		public OnlineValidationCLIQPreparationElementTypeNotValidException(Exception innerException = null) : base(innerException)
		{

		}
	}
}
