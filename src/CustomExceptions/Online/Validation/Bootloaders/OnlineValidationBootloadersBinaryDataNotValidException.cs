using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Bootloaders
{
	/// <summary>
	/// This exception is thrown when BinaryData doesn't exist
	/// </summary>
	public class OnlineValidationBootloadersBinaryDataNotValidException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when BinaryData doesn't exist
		/// </summary>
		public OnlineValidationBootloadersBinaryDataNotValidException(Exception innerException = null) : base(innerException)
		{

		}
	}
}
