using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Customers
{
	/// <summary>
	/// This exception is thrown when a IDCustomer value is not valid
	/// </summary>
	public class OnlineValidationCustomersIDCustomerException : OnlineValidationException
	{
		/// <summary>
		/// -255 is the marker for no ID supplied. While the field holds it, ToString leaves the ID
		/// out.
		/// </summary>
		int _IDCustomer = -255;

		/// <summary>
		/// This exception is thrown when a IDCustomer value is not valid
		/// </summary>
		public OnlineValidationCustomersIDCustomerException(Exception innerException = null) : base(innerException)
		{

		}

		/// <summary>
		/// This exception is thrown when a IDCustomer value is not valid
		/// </summary>
		public OnlineValidationCustomersIDCustomerException(int idCustomer, Exception innerException = null) : base(innerException)
		{
			_IDCustomer = idCustomer;
		}

		/// <summary>
		/// Customer ID that doesn't exist in database
		/// </summary>
		public int IDCustomer
		{
			get { return _IDCustomer; }
			// The setter lets code that catches the exception attach the ID later. Setting it back
			// to -255 hides the ID again.
			set { _IDCustomer = value; }
		}

		/// <summary>
		/// Displays exception descrption and extra custom data if there is any
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			ExceptionData ExceptionInfo = new ExceptionData(this);

			// A caller passing -255 as a real ID gets no ID line in the output.
			if (IDCustomer != -255)
				ExceptionInfo.AddCustomData("ID Customer = " + IDCustomer.ToString());

			return ExceptionInfo.ToString();
		}
	}
}
