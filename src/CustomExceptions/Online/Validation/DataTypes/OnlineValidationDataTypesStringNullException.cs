using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.DataTypes
{
	/// <summary>
	/// This exception is thrown when a string NULL that is not allowed is used
	/// </summary>
	public class OnlineValidationDataTypesStringNullException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when a string NULL that is not allowed is used
		/// </summary>
		public OnlineValidationDataTypesStringNullException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
