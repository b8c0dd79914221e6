/*
 * Validation exception for an installation that is not the factory installation; it carries only
 * an optional inner exception.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Installations
{
	public class OnlineValidationInstallationIsNotTheFactoryInstallationException : OnlineValidationException
	{
		public OnlineValidationInstallationIsNotTheFactoryInstallationException(Exception innerException = null) : base(innerException) { }
	}
}
