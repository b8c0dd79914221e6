using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This exception is thrown when want to program an AAKey that is marked as deleted
	/// </summary>
	public class OnlineValidationAAKeysCannotBeProgrammedBecauseItIsMarkedAsDeletedException : OnlineValidationException
	{
		/// <summary>
		/// This exception is thrown when want to program an AAKey that is marked as deleted
		/// </summary>
		public OnlineValidationAAKeysCannotBeProgrammedBecauseItIsMarkedAsDeletedException(Exception innerException = null) : base(innerException)
		{

		}
	}
}
