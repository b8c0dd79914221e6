using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Bootloaders
{
	/// <summary>
	/// This exception is thrown when BootloaderType is None or not a valid value
	/// </summary>
	public class OnlineValidationBootloadersBootloaderTypeNotValidException : OnlineValidationException
	{
		/// <summary>
		/// Int32.MinValue marks that no type was supplied. The type is held as a plain int, so it
		/// is printed as a number and not by name.
		/// </summary>
		private int _BootloaderType = Int32.MinValue;
		/// <summary>
		/// This exception is thrown when BootloaderType is None or not a valid value
		/// </summary>
		public OnlineValidationBootloadersBootloaderTypeNotValidException(Exception innerException = null) : base(innerException)
		{

		}
		/// <summary>
		/// This exception is thrown when BootloaderType is None or not a valid value
		/// </summary>
		public OnlineValidationBootloadersBootloaderTypeNotValidException(int bootloaderType, Exception innerException = null) : base(innerException)
		{
			_BootloaderType = bootloaderType;
		}

		/// <summary>
		/// BootloaderType that caused the problem
		/// </summary>
		public int BootloaderType
		{
			get { return _BootloaderType; }
			// The setter allows attaching the type afterwards. Assigning Int32.MinValue hides it
			// again.
			set { _BootloaderType = value; }
		}

		/// <summary>
		/// Displays exception descrption and extra custom data if there is any
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			ExceptionData ExceptionInfo = new ExceptionData(this);

			// Zero and negative types are still printed. Only the marker value is left out.
			if (BootloaderType != Int32.MinValue)
				ExceptionInfo.AddCustomData("Bootloader Type = " + BootloaderType.ToString());

			return ExceptionInfo.ToString();
		}
	}
}
