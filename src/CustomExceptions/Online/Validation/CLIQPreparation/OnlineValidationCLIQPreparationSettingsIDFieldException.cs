using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.CLIQPreparation
{
	/// <summary>
	/// This exception is thrown when a IDField value is not valid
	/// </summary>
	public class OnlineValidationCLIQPreparationSettingsIDFieldException : OnlineValidationException
	{
		/// <summary>
		/// Unlike the other IDField exceptions, this one uses Int32.MinValue as its marker. That
		/// means -255 and other negative IDs are printed here.
		/// </summary>
		int _IDField = Int32.MinValue;
		/// <summary>
		/// This exception is thrown when a IDField value is not valid
		/// </summary>
		public OnlineValidationCLIQPreparationSettingsIDFieldException(Exception innerException = null) : base(innerException)
		{

		}
		/// <summary>
		/// This exception is thrown when a IDField value is not valid
		/// </summary>
		public OnlineValidationCLIQPreparationSettingsIDFieldException(int idField, Exception innerException = null) : base(innerException)
		{
			_IDField = idField;
		}

		/// <summary>
		/// IDField that caused the problem
		/// </summary>
		public int IDField
		{
			get { return _IDField; }
			// The setter allows attaching the field afterwards. Assigning Int32.MinValue hides it
			// again.
			set { _IDField = value; }
		}

		/// <summary>
		/// Displays exception descrption and extra custom data if there is any
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			ExceptionData ExceptionInfo = new ExceptionData(this);

			// Only Int32.MinValue is suppressed. Zero and negative values still appear in the
			// output.
			if (IDField != Int32.MinValue)
				ExceptionInfo.AddCustomData("IDField = " + IDField.ToString());

			return ExceptionInfo.ToString();
		}
	}
}
