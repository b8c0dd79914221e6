using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.DataTypes
{
	/// <summary>
	///  This exception is tthrown when a boolean value doesn't meet the requirements defined in the DataDefinitionAttribute
	/// </summary>
	public class OnlineValidationDataTypesBooleanValueException : OnlineValidationException
	{
		/// <summary>
		/// Kept as text rather than bool, so input that does not parse can be reported as it was
		/// given. Null means no value was supplied.
		/// </summary>
		private string _BoolValue;

		/// <summary>
		///  This exception is tthrown when a boolean value doesn't meet the requirements defined in the DataDefinitionAttribute
		/// </summary>
		public OnlineValidationDataTypesBooleanValueException(Exception innerException = null) : base(innerException)
		{

		}

		/// <summary>
		///  This exception is tthrown when a boolean value doesn't meet the requirements defined in the DataDefinitionAttribute
		/// </summary>
		public OnlineValidationDataTypesBooleanValueException(string boolValue, Exception innerException = null) : base(innerException)
		{
			_BoolValue = boolValue;
		}
		/// <summary>
		/// The boolean value that caused error
		/// </summary>
		public string BoolValue
		{
			get { return _BoolValue; }
		}

		/// <summary>
		/// Displays exception descrption and extra custom data if there is any
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			ExceptionData ExceptionInfo = new ExceptionData(this);

			// Only null is skipped. An empty string still adds "BoolValue = " with nothing after
			// it.
			if (BoolValue != null)
				ExceptionInfo.AddCustomData("BoolValue = " + BoolValue);

			// The output is the base exception details plus the value, if one was added.
			return ExceptionInfo.ToString();
		}
	}
}
