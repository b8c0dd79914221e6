using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.DataTypes
{
	/// <summary>
	/// This exception is thrown when a string BLANK that is not allowed is used
	/// </summary>
	public class OnlineValidationDataTypesStringEmptyException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when a string BLANK that is not allowed is used
		/// </summary>
		public OnlineValidationDataTypesStringEmptyException(Exception innerException = null) : base(innerException)
		{

		}
	}
}
