/*
 * Installation-rights validation exception naming the offending field ID, which can be set in the
 * constructor or later through IDField. ToString adds "IDField = n" to the ExceptionData text
 * unless the ID is the -255 default.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.InstallationRights
{
	public class OnlineValidationInstallationRightsIDFieldException : OnlineValidationException
	{
		private Int32 _IDField = -255;

		public OnlineValidationInstallationRightsIDFieldException(Exception innerException = null) : base(innerException) { }

		public OnlineValidationInstallationRightsIDFieldException(Int32 idField, Exception innerException = null) : base(innerException)
		{
			_IDField = idField;
		}

		public Int32 IDField
		{
			get { return _IDField; }
			set { _IDField = value; }
		}

		public override String ToString()
		{
			ExceptionData exData = new ExceptionData(this);

			if (this.IDField != -255)
				exData.AddCustomData("IDField = " + this.IDField.ToString());

			return exData.ToString();
		}
	}
}
