using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This exception is thrown when a IDAAKey value is not valid
	/// </summary>
	public class OnlineValidationAAKeysIDAAKeyException : OnlineValidationException
	{
		/// <summary>
		/// -255 is the marker for no key supplied. While the field holds it, ToString leaves the
		/// IDAAKey line out.
		/// </summary>
		private int _IDAAKey = -255;
		/// <summary>
		/// This exception is thrown when a IDAAKey value is not valid
		/// </summary>
		public OnlineValidationAAKeysIDAAKeyException(Exception innerException = null) : base(innerException)
		{

		}
		/// <summary>
		/// This exception is thrown when a IDAAKey value is not valid
		/// </summary>
		public OnlineValidationAAKeysIDAAKeyException (int idAAKey, Exception innerException = null) : base(innerException)
		{
			_IDAAKey = idAAKey;
		}
		/// <summary>
		/// IDAAKey value that caused the exception 
		/// </summary>
		public int IDAAKey
		{
			get { return _IDAAKey; }
			// The setter lets code that catches the exception attach the key afterwards. Assigning
			// -255 hides it again.
			set { _IDAAKey = value; }
		}

		/// <summary>
		/// Displays exception descrption and extra custom data if there is any
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			ExceptionData ExceptionInfo = new ExceptionData(this);

			// A caller passing -255 as a real key ID gets no IDAAKey line.
			if (IDAAKey != -255)
				ExceptionInfo.AddCustomData("IDAAKey = " + IDAAKey.ToString());

			return ExceptionInfo.ToString();
		}
	}
}
