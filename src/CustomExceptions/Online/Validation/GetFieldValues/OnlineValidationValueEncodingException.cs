/*
 * Validation exception for an object that could not be encoded as a given value type, holding the
 * type name and the object. The type line is skipped when the name is null or empty, which is the
 * default. The value line is skipped only when the object is null, and otherwise uses the object's
 * ToString.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.GetFieldValues
{
	public class OnlineValidationValueEncodingException : OnlineValidationException
	{
		private Object _Value;
		private String _ValueType = "";

		#region Constructors
		public OnlineValidationValueEncodingException(Exception innerException = null) : base(innerException) { }
    public OnlineValidationValueEncodingException(String valueType, Object value, Exception innerException = null) : base(innerException)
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
		public Object Value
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

			if (this.Value != null)
				exData.AddCustomData("Value = " + this.Value.ToString());

			return exData.ToString();
		}
		#endregion
	}
}
