/*
 * Installation-rights validation exception with no fields of its own; ToString returns the text of
 * an ExceptionData built from this exception, with no custom data added.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.InstallationRights
{
	public class OnlineValidationInstallationRightsIDCardsRightsTrueWithOpenSystemsWithIDCardFalse : OnlineValidationException
	{
		public OnlineValidationInstallationRightsIDCardsRightsTrueWithOpenSystemsWithIDCardFalse(Exception innerException = null) : base(innerException) { }

		public override String ToString()
		{
			return new ExceptionData(this).ToString();
		}
	}
}
