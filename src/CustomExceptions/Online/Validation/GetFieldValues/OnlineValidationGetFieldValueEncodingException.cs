/*
 * Validation exception for a field value that could not be encoded, holding the field ID and the
 * value as an object. ToString adds "IDField = n" unless the ID is -255. It adds "Value = " plus
 * the object's own ToString result unless the value is null, so a boxed 5 appears as "Value = 5".
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.GetFieldValues
{
	public class OnlineValidationGetFieldValueEncodingException : OnlineValidationException
	{
		private Object _Value;
		private Int32 _IDField = -255;

		#region Constructors
		public OnlineValidationGetFieldValueEncodingException(Exception innerException = null) : base(innerException) { }
    public OnlineValidationGetFieldValueEncodingException(Int32 idField, Object value, Exception innerException = null) : base(innerException)
		{
			this._IDField = idField;
			this._Value = value;
		}
		#endregion

		#region Properties
		public Int32 IDField
		{
			get { return this._IDField; }
		}
		public Object Value
		{
			get { return this._Value; }
		}
		#endregion

		#region Methods
		public override String ToString()
		{
			ExceptionData exData = new ExceptionData(this);

			if (this.IDField != -255)
				exData.AddCustomData("IDField = " + this.IDField.ToString());

			if (this.Value != null)
				exData.AddCustomData("Value = " + this.Value.ToString());

			return exData.ToString();
		}
		#endregion

	}
}
