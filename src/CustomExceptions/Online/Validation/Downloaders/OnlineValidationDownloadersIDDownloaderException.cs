using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Downloaders
{
	/// <summary>
	/// This exception is thrown when a IDDownloader value is not valid
	/// </summary>
	public class OnlineValidationDownloadersIDDownloaderException : OnlineValidationException
	{
		/// <summary>
		/// -255 is the marker for no downloader ID supplied. While the field holds it, ToString
		/// leaves the ID out.
		/// </summary>
		int _IDDownloader = -255;
		/// <summary>
		/// This exception is thrown when a IDDownloader value is not valid
		/// </summary>
		public OnlineValidationDownloadersIDDownloaderException(Exception innerException = null) : base(innerException)
		{

		}
		/// <summary>
		/// This exception is thrown when a IDDownloader value is not valid
		/// </summary>
		public OnlineValidationDownloadersIDDownloaderException (int idDownloader, Exception innerException = null) : base(innerException)
		{
			_IDDownloader = idDownloader;
		}
		/// <summary>
		/// IDDownloader that caused the problem
		/// </summary>
		public int IDDownloader
		{
			get { return _IDDownloader; }
			// The setter allows attaching the ID afterwards. Assigning -255 hides it again.
			set { _IDDownloader = value; }
		}

		/// <summary>
		/// Displays exception descrption and extra custom data if there is any
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			ExceptionData ExceptionInfo = new ExceptionData(this);

			// A caller passing -255 as a real downloader ID gets no ID line.
			if (IDDownloader != -255)
				ExceptionInfo.AddCustomData("ID Downloader = " + IDDownloader.ToString());

			return ExceptionInfo.ToString();
		}
	}
}
