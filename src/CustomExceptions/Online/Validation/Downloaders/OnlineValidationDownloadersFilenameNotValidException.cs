using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Downloaders
{
	/// <summary>
	/// This exception is thrown when a Filename not exists or has wrong value
	/// </summary>
	public class OnlineValidationDownloadersFilenameNotValidException : OnlineValidationException
	{
		/// <summary>
		/// Null means no file name was supplied. There is no setter, so the name is fixed at
		/// construction.
		/// </summary>
		string _Filename;

		/// <summary>
		/// This exception is thrown when a Filename not exists or has wrong value
		/// </summary>
		public OnlineValidationDownloadersFilenameNotValidException(Exception innerException = null) : base(innerException)
		{

		}
		/// <summary>
		/// This exception is thrown when a Filename not exists or has wrong value
		/// </summary>
		public OnlineValidationDownloadersFilenameNotValidException(string filename, Exception innerException = null) : base(innerException)
		{
			_Filename = filename;
		}
		/// <summary>
		/// Filename reason of the problem
		/// </summary>
		public string Filename
		{
			// This can return null when the parameterless constructor was used.
			get { return _Filename; }
		}

		/// <summary>
		/// Displays exception descrption and extra custom data if there is any
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			ExceptionData ExceptionInfo = new ExceptionData(this);

			// Both null and empty names are left out of the output, so an empty name that was
			// rejected does not show.
			if (!String.IsNullOrEmpty(Filename))
				ExceptionInfo.AddCustomData("Filename = " + Filename);

			return ExceptionInfo.ToString();
		}
	}
}
