using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This exception is thrown when SecureCard definition is needed but not added
	/// </summary>
	public class OnlineValidationSystemsSecureCardNotDefinedButNeededException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when SecureCard definition is needed but not added
		/// </summary>
		public OnlineValidationSystemsSecureCardNotDefinedButNeededException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
