/*
 * Installation-rights validation exception for two settings that the type name flags as sharing
 * the same state; ToString returns ExceptionData for this exception with no custom data.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.InstallationRights
{
	public class OnlineValidationInstallationRightsUseCYMENEXGeneratorAndUseIDCardToExtractCYMENEXWithTheSameState : OnlineValidationException
	{
		public OnlineValidationInstallationRightsUseCYMENEXGeneratorAndUseIDCardToExtractCYMENEXWithTheSameState(Exception innerException = null) : base(innerException) { }

		public override String ToString()
		{
			return new ExceptionData(this).ToString();
		}
	}
}
