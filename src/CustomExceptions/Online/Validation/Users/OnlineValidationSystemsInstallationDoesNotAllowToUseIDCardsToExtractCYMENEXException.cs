using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This exception is thrown when a new System is being created and it need to be extracted from the ID Card but the option is not enabled for installation
	/// </summary>
	public class OnlineValidationSystemsInstallationDoesNotAllowToUseIDCardsToExtractCYMENEXException: OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when a new System is being created and it need to be extracted from the ID Card but the option is not enabled for installation
		/// </summary>
		public OnlineValidationSystemsInstallationDoesNotAllowToUseIDCardsToExtractCYMENEXException(Exception innerException = null) : base(innerException)
		{

		}
	}
}
