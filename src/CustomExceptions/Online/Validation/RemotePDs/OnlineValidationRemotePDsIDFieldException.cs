/*
 * RemotePD validation exception naming a field ID, which the constructor or the IDField setter can
 * supply. -255 is the unset marker: ToString returns the plain ExceptionData text when the ID
 * equals it, and otherwise appends "IDField = n".
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.RemotePDs
{
	public class OnlineValidationRemotePDsIDFieldException : OnlineValidationException
	{
		private Int32 _IDField = -255;

		#region Constructors
		public OnlineValidationRemotePDsIDFieldException(Exception innerException = null) : base(innerException)
		{
		}

    public OnlineValidationRemotePDsIDFieldException(Int32 idField, Exception innerException = null) : base(innerException)
		{
			this._IDField = idField;
		}
		#endregion

		#region Properties
		public Int32 IDField
		{
			get { return this._IDField; }
			set { this._IDField = value; }
		}
		#endregion

		#region Methods
		public override String ToString()
		{
			ExceptionData exData = new ExceptionData(this);

			if (this.IDField != -255)
				exData.AddCustomData("IDField = " + this.IDField.ToString());

			return exData.ToString();
		}
		#endregion
	}
}
