/*
 * Installation-rights validation exception with no fields of its own; ToString returns
 * ExceptionData built from the exception, with no custom data added.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.InstallationRights
{
	public class OnlineValidationInstallationRightsCreateCLIQGoAndStandardCLIQSystemsFalse : OnlineValidationException
	{
		public OnlineValidationInstallationRightsCreateCLIQGoAndStandardCLIQSystemsFalse(Exception innerException = null) : base(innerException) { }

		public override String ToString()
		{
			return new ExceptionData(this).ToString();
		}
	}
}
