/*
 * Installation validation exception naming a field ID, set through the constructor or the IDField
 * setter, with -255 as the unset default. ToString returns the ExceptionData text and adds
 * "IDField = n" only when the ID differs from -255. Setting IDField after construction therefore
 * still changes the output.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Installations
{
	public class OnlineValidationInstallationsIDFieldException : OnlineValidationException
	{
		private Int32 _IDField = -255;

		#region Constructors
		public OnlineValidationInstallationsIDFieldException(Exception innerException = null) : base(innerException)
		{
		}

    public OnlineValidationInstallationsIDFieldException(Int32 idField, Exception innerException = null) : base(innerException)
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
