/*
 * Validation exception for a field value string that could not be decoded. It holds the field ID
 * and the raw string, both read-only, with -255 and null as their unset markers. ToString adds an
 * IDField line and then a Value line, each only when set. An empty string still adds "Value = "
 * with nothing after it.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.GetFieldValues
{
	public class OnlineValidationGetFieldValueDecodingException : OnlineValidationException
	{
		private String _Value;
		private Int32 _IDField = -255;

		#region Constructors
		public OnlineValidationGetFieldValueDecodingException(Exception innerException = null) : base(innerException) { }
    public OnlineValidationGetFieldValueDecodingException(Int32 idField, String value, Exception innerException = null) : base(innerException)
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
		public String Value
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
				exData.AddCustomData("Value = " + this.Value);

			return exData.ToString();
		}
		#endregion

	}
}
