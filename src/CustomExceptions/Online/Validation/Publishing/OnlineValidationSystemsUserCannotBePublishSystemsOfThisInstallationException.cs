/*
 * Publishing validation exception for a user who may not publish the systems of an installation;
 * it adds no data.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Publishing
{
	public class OnlineValidationSystemsUserCannotBePublishSystemsOfThisInstallationException : OnlineValidationException
	{
		public OnlineValidationSystemsUserCannotBePublishSystemsOfThisInstallationException(Exception innerException = null) : base(innerException) { }
	}
}
