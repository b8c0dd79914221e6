using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.CLIQPreparation
{
	/// <summary>
	/// This exception is thrown when downloader is enabled but no downloader specified
	/// </summary>
	public class OnlineValidationCLIQPreparationSettingsDownloaderNotValidException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when downloader is enabled but no downloader specified
		/// </summary>
		public OnlineValidationCLIQPreparationSettingsDownloaderNotValidException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
