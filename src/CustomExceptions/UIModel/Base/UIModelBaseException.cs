/*
 * Wraps a caught exception as its inner cause and passes an empty message.
 */
using System;


namespace CustomExceptions.UIModel.Base
{
	public class UIModelBaseException : Exception
	{
		#region Construction and Destruction
		public UIModelBaseException(Exception innerException) : base("", innerException) { }
		#endregion
	}
}
