/*
 * Validation exception that records which field ID was rejected and reports it in ToString. -255
 * means no field was given: the parameterless constructor leaves that value, and ToString then
 * returns the ExceptionData text without an IDField line.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Cylinders
{
	public class OnlineValidationCylindersIDFieldException : OnlineValidationException
	{
		private Int32 _IDField = -255;

		#region Constructors
		public OnlineValidationCylindersIDFieldException(Exception innerException = null) : base(innerException)
		{
		}

    public OnlineValidationCylindersIDFieldException(Int32 idField, Exception innerException = null) : base(innerException)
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

			// For example, an idField of 7 adds "IDField = 7".
			if (this.IDField != -255)
				exData.AddCustomData("IDField = " + this.IDField.ToString());

			return exData.ToString();
		}
		#endregion
	}
}
