using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.DataTypes
{
	/// <summary>
	///  This exception is tthrown when a byte[] doesn't meet the requirements defined in the DataDefinitionAttribute
	/// </summary>
	public class OnlineValidationDataTypesByteArrayLengthNotValidException : OnlineValidationException
	{
		/// <summary>
		/// -1 marks that no maximum was supplied. The parameterless constructor leaves it there,
		/// and ToString then leaves out the MaxLength line.
		/// </summary>
		private int _MaxLength = -1;

		/// <summary>
		///  This exception is thrown when a byte[] doesn't meet the requirements defined in the DataDefinitionAttribute
		/// </summary>
		public OnlineValidationDataTypesByteArrayLengthNotValidException(Exception innerException = null) : base(innerException)
		{

		}

		/// <summary>
		///  This exception is thrown when a byte[] doesn't meet the requirements defined in the DataDefinitionAttribute
		/// </summary>
		public OnlineValidationDataTypesByteArrayLengthNotValidException(int maxLength, Exception innerException = null) : base(innerException)
		{
			_MaxLength = maxLength;
		}

		/// <summary>
		/// Max length definition in DataDefinitionAttribute for this field
		/// </summary>
		public int MaxLength
		{
			// Read-only, so the length fixed at construction is what gets reported.
			get { return _MaxLength; }
		}
		/// <summary>
		/// Displays exception descrption and extra custom data if there is any
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			ExceptionData ExceptionInfo = new ExceptionData(this);

			// A real maximum of -1 cannot be told apart from the unset marker, so it is never
			// printed.
			if (MaxLength != -1)
				ExceptionInfo.AddCustomData("MaxLength = " + MaxLength.ToString());

			// The output is the base exception details plus any custom lines added above.
			return ExceptionInfo.ToString();
		}
	}
}
