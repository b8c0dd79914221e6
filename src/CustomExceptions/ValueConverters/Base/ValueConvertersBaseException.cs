/*
 * Wraps another exception as its inner cause, giving the base constructor an empty message string.
 */
using System;


namespace CustomExceptions.ValueConverters.Base
{
	public class ValueConvertersBaseException : Exception
	{
		#region Construction and Destruction
		public ValueConvertersBaseException(Exception innerException) : base("", innerException) { }
		#endregion
	}
}
