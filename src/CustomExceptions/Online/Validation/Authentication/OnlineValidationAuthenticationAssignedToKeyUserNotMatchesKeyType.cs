/*
 * Validation exception for a key's assigned user that does not match the key type; it only
 * forwards an optional inner exception to its base.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Authentication
{
	public class OnlineValidationAuthenticationAssignedToKeyUserNotMatchesKeyType : OnlineValidationException
	{
		public OnlineValidationAuthenticationAssignedToKeyUserNotMatchesKeyType(Exception innerException = null) : base(innerException) { }
	}
}
