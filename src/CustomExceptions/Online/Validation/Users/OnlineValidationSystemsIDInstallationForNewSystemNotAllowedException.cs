using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This exception is thrown when a new System is being created for this installation and the IDInstallation value is wrong
	/// </summary>
	public class OnlineValidationSystemsIDInstallationForNewSystemNotAllowedException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when a new System is being created for this installation and the IDInstallation value is wrong
		/// </summary>
		public OnlineValidationSystemsIDInstallationForNewSystemNotAllowedException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
