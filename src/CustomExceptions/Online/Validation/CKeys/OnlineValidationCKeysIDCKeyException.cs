using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.CKeys
{
	/// <summary>
	/// This exception is thrown when a IDCKey value is not valid
	/// </summary>
	public class OnlineValidationCKeysIDCKeyException : OnlineValidationException
	{
		/// <summary>
		/// -255 is the marker for no key supplied. While the field holds it, ToString leaves the ID
		/// out.
		/// </summary>
		int _IDCKey = -255;
		/// <summary>
		/// This exception is thrown when a IDCKey value is not valid
		/// </summary>
		public OnlineValidationCKeysIDCKeyException (Exception innerException = null) : base(innerException)
		{

		}
		/// <summary>
		/// This exception is thrown when a IDCKey value is not valid
		/// </summary>
		public OnlineValidationCKeysIDCKeyException(int idCKey, Exception innerException = null) : base(innerException)
		{
			_IDCKey = idCKey;
		}
		/// <summary>
		/// IDCKey that caused the problem
		/// </summary>
		public int IDCKey
		{
			get { return _IDCKey; }
			// The setter lets code that catches the exception attach the key afterwards. Assigning
			// -255 hides it again.
			set { _IDCKey = value; }
		}

		/// <summary>
		/// Displays exception descrption and extra custom data if there is any
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			ExceptionData ExceptionInfo = new ExceptionData(this);

			// A caller passing -255 as a real key ID gets no ID line.
			if (IDCKey != -255)
				ExceptionInfo.AddCustomData("ID CKey = " + IDCKey.ToString());

			return ExceptionInfo.ToString();
		}
	}
}
