/*
 * Validation exception for a string that could not be decoded into a given value type, holding the
 * type name and the raw string. The type name starts as an empty string and the value as null.
 * ToString uses String.IsNullOrEmpty on both, so empty or null entries are left out; for example,
 * ("Int32", "") yields only "ValueType = Int32".
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.GetFieldValues
{
	public class OnlineValidationValueDecodingException : OnlineValidationException
	{
		private String _Value;
		private String _ValueType = "";

		#region Constructors
		public OnlineValidationValueDecodingException(Exception innerException = null) : base(innerException) { }
    public OnlineValidationValueDecodingException(String valueType, String value, Exception innerException = null) : base(innerException)
		{
			this._ValueType = valueType;
			this._Value = value;
		}
		#endregion

		#region Properties
		public String ValueType
		{
			get { return this._ValueType; }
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

			if (!String.IsNullOrEmpty(this.ValueType))
				exData.AddCustomData("ValueType = " + this.ValueType);

			if (!String.IsNullOrEmpty(this.Value))
				exData.AddCustomData("Value = " + this.Value);

			return exData.ToString();
		}
		#endregion

	}
}
