using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This exception is thrown when trying to enable/disable a system key or a replacement key
	/// </summary>
	public class OnlineValidationAAKeysMasterAndReplacemenetAAKeysCannotBeEnabledDisabledException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when trying to enable/disable a system key or a replacement key
		/// </summary>
		public OnlineValidationAAKeysMasterAndReplacemenetAAKeysCannotBeEnabledDisabledException(Exception innerException = null) : base(innerException)
		{

		}
	}
}
