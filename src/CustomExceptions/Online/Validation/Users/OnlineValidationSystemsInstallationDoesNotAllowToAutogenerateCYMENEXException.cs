using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This exception is thrown when a new System is being created and it need to be generated but the option is not enabled for installation
	/// </summary>
	public class OnlineValidationSystemsInstallationDoesNotAllowToAutogenerateCYMENEXException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when a new System is being created and it need to be generated but the option is not enabled for installation
		/// </summary>
		public OnlineValidationSystemsInstallationDoesNotAllowToAutogenerateCYMENEXException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
