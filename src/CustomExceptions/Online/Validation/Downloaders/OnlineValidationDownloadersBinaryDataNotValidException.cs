using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Downloaders
{
	/// <summary>
	/// This exception is thrown when BinaryData doesn't exist
	/// </summary>
	public class OnlineValidationDownloadersBinaryDataNotValidException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when BinaryData doesn't exist
		/// </summary>
		public OnlineValidationDownloadersBinaryDataNotValidException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
