using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Customers
{
	/// <summary>
	/// This exception is thrown when errors are not properly assigned to a customer because of some misconfiguration
	/// </summary>
	public class OnlineValidationCustomersErrorEmailException: OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when errors are not properly assigned to a customer because of some misconfiguration
		/// </summary>
		public OnlineValidationCustomersErrorEmailException(Exception innerException = null) : base(innerException)
		{

		}
	}
}
