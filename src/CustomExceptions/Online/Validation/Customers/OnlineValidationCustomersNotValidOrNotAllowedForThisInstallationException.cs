using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Customers
{
	/// <summary>
	/// This exception is thrown when a IDCustomer dows not exists or does not belong to Installation owned by logged user
	/// </summary>
	public class OnlineValidationCustomersNotValidOrNotAllowedForThisInstallationException : OnlineValidationException
	{
		/// <summary>
		/// Int32.MinValue marks this ID as not supplied, so zero and negative IDs from the caller
		/// are still printed.
		/// </summary>
		int _IDInstallation = Int32.MinValue;
		/// <summary>
		/// This uses the same marker as the installation ID. Both IDs are fixed at construction
		/// because there are no setters.
		/// </summary>
		int _IDCustomer = Int32.MinValue;

		/// <summary>
		/// This exception is thrown when a IDCustomer dows not exists or does not belong to Installation owned by logged user
		/// </summary>
		public OnlineValidationCustomersNotValidOrNotAllowedForThisInstallationException(Exception innerException = null) : base(innerException)
		{

		}

		/// <summary>
		/// This exception is thrown when a IDCustomer dows not exists or does not belong to Installation owned by logged user
		/// </summary>
		public OnlineValidationCustomersNotValidOrNotAllowedForThisInstallationException(int idInstallation, int idCustomer, Exception innerException = null) : base(innerException)
		{
			_IDInstallation = idInstallation;
			_IDCustomer = idCustomer;
		}

		/// <summary>
		/// Installation ID of logged user
		/// </summary>
		public int IDInstallation
		{
			get { return _IDInstallation; }
		}

		/// <summary>
		/// Customer ID that does not exists or does not belong to Installation owned by logged user
		/// </summary>
		public int IDCustomer
		{
			get { return _IDCustomer; }
		}

		/// <summary>
		/// Displays exception descrption and extra custom data if there is any
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			ExceptionData ExceptionInfo = new ExceptionData(this);

			// Each ID is checked separately, so one can appear without the other. With the
			// parameterless constructor, neither is printed.
			if (IDInstallation != Int32.MinValue)
				ExceptionInfo.AddCustomData("ID Installation = " + IDInstallation.ToString());

			// The customer line always follows the installation line when both are present.
			if (IDCustomer != Int32.MinValue)
				ExceptionInfo.AddCustomData("ID Customer = " + IDCustomer.ToString());

			return ExceptionInfo.ToString();
		}
	}
}
