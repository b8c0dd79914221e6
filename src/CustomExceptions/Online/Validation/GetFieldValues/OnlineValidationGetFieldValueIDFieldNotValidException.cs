/*
 * Validation exception naming a field ID that is not valid; the IDField property also has a
 * setter, so the ID can change after construction. -255 means there is no ID, and ToString then
 * returns just the ExceptionData text; otherwise it adds "IDField = n".
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.GetFieldValues
{
	public class OnlineValidationGetFieldValueIDFieldNotValidException : OnlineValidationException
	{
		private Int32 _IDField = -255;

		#region Constructors
		public OnlineValidationGetFieldValueIDFieldNotValidException(Exception innerException = null) : base(innerException) { }
    public OnlineValidationGetFieldValueIDFieldNotValidException(Int32 idField, Exception innerException = null) : base(innerException)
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
