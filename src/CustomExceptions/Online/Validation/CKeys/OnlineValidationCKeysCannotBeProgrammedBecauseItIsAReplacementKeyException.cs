using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.CKeys
{
	/// <summary>
	/// This exception is thrown when want to program a CKey that is a replacement CKey
	/// </summary>
	public class OnlineValidationCKeysCannotBeProgrammedBecauseItIsAReplacementKeyException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when want to program a CKey that is a replacement CKey
		/// </summary>
		public OnlineValidationCKeysCannotBeProgrammedBecauseItIsAReplacementKeyException (Exception innerException = null) : base(innerException)
		{

		}
	}
}
