using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Downloaders
{
	/// <summary>
	/// This exception is thrown when a IDBootloader value is not valid
	/// </summary>
	public class OnlineValidationBootloadersIDBootloaderException : OnlineValidationException
	{
		/// <summary>
		/// -255 is the marker for no bootloader ID supplied. While the field holds it, ToString
		/// leaves the ID out.
		/// </summary>
		int _IDBootloader = -255;
		/// <summary>
		/// This exception is thrown when a IDBootloader value is not valid
		/// </summary>
		public OnlineValidationBootloadersIDBootloaderException (Exception innerException = null) : base(innerException)
		{

		}
		/// <summary>
		/// This exception is thrown when a IDBootloader value is not valid
		/// </summary>
		public OnlineValidationBootloadersIDBootloaderException (int idBootloader, Exception innerException = null) : base(innerException)
		{
			_IDBootloader = idBootloader;
		}
		/// <summary>
		/// IDBootloader that caused the problem
		/// </summary>
		public int IDBootloader
		{
			get { return _IDBootloader; }
			// The setter allows attaching the ID afterwards. Assigning -255 hides it again.
			set { _IDBootloader = value; }
		}

		/// <summary>
		/// Displays exception descrption and extra custom data if there is any
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			ExceptionData ExceptionInfo = new ExceptionData(this);

			// A caller passing -255 as a real bootloader ID gets no ID line.
			if (IDBootloader != -255)
				ExceptionInfo.AddCustomData("ID Bootloader = " + IDBootloader.ToString());

			return ExceptionInfo.ToString();
		}
	}
}
