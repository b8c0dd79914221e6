using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Bootloaders
{
	/// <summary>
	/// This exception is thrown when a IDField value is not valid
	/// </summary>
	public class OnlineValidationBootloadersIDFieldException : OnlineValidationException
	{
		/// <summary>
		/// -255 is the marker for no field supplied. While the field holds it, ToString leaves the
		/// IDField line out.
		/// </summary>
		int _IDField = -255;
		/// <summary>
		/// This exception is thrown when a IDField value is not valid
		/// </summary>
		public OnlineValidationBootloadersIDFieldException (Exception innerException = null) : base(innerException)
		{

		}

		/// <summary>
		/// This exception is thrown when a IDField value is not valid
		/// </summary>
		public OnlineValidationBootloadersIDFieldException (int idField, Exception innerException = null) : base(innerException)
		{
			_IDField = idField;
		}
		/// <summary>
		/// IDField that caused the problem
		/// </summary>
		public int IDField
		{
			get { return _IDField; }
			// The setter lets code that catches the exception attach the field afterwards.
			// Assigning -255 hides it again.
			set { _IDField = value; }
		}

		/// <summary>
		/// Displays exception descrption and extra custom data if there is any
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			ExceptionData ExceptionInfo = new ExceptionData(this);

			// A caller passing -255 as a real field ID gets no IDField line.
			if (IDField != -255)
				ExceptionInfo.AddCustomData("IDField = " + IDField.ToString());

			return ExceptionInfo.ToString();
		}
	}
}
