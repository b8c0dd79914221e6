/*
 * Installation-rights validation exception without fields; its ToString override returns
 * ExceptionData built from the exception, with nothing appended.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.InstallationRights
{
	public class OnlineValidationInstallationRightsShowSystemListAndOpenSystemsWithIDCardFalse : OnlineValidationException
	{
		public OnlineValidationInstallationRightsShowSystemListAndOpenSystemsWithIDCardFalse(Exception innerException = null) : base(innerException) { }

		public override String ToString()
		{
			return new ExceptionData(this).ToString();
		}
	}
}
