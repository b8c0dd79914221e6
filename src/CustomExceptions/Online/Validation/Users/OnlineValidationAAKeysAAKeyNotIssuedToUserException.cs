using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Users
{
	/// <summary>
	/// This exception is thrown when the requested AAKey does not correspond with this installation and user
	/// </summary>
	public class OnlineValidationAAKeysAAKeyNotIssuedToUserException : OnlineValidationException
	{
		/// <summary>
		/// All three IDs share -255 as the marker for not supplied. With the parameterless
		/// constructor, no ID lines are printed.
		/// </summary>
		private int _IDAAKey = -255;
		private int _IDInstallation = -255;
		private int _IDUser = -255;

		/// <summary>
		/// This exception is thrown when the requested AAKey does not correspond with this installation and user
		/// </summary>
		public OnlineValidationAAKeysAAKeyNotIssuedToUserException(Exception innerException = null) : base(innerException)
		{

		}
		/// <summary>
		/// This exception is thrown when the requested AAKey does not correspond with this installation and user
		/// </summary>
		public OnlineValidationAAKeysAAKeyNotIssuedToUserException (int idAAKey, int idInstallation, int idUser,Exception innerException = null) : base(innerException)
		{
			// The constructor sets all three IDs together. The setters can later change any one of
			// them on its own.
			_IDAAKey = idAAKey;
			_IDInstallation = idInstallation;
			_IDUser = idUser;
		}
		/// <summary>
		/// IDAAKey value that is not issued to specified installation and user
		/// </summary>
		public int IDAAKey
		{
			get { return _IDAAKey; }
			// Assigning -255 hides this ID in the output without affecting the other two.
			set { _IDAAKey = value; }
		}
		/// <summary>
		/// Installation with which the AAKey has not been issued
		/// </summary>
		public int IDInstallation
		{
			get { return _IDInstallation; }
			set { _IDInstallation = value; }
		}
		/// <summary>
		/// User with which the AAKey has not been issued
		/// </summary>
		public int IDUser
		{
			get { return _IDUser; }
			set { _IDUser = value; }
		}

		/// <summary>
		/// Displays exception descrption and extra custom data if there is any
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			ExceptionData ExceptionInfo = new ExceptionData(this);

			// Each ID is checked on its own, so the output can hold any subset. They always appear
			// in the order key, installation, user.
			if (IDAAKey != -255)
				ExceptionInfo.AddCustomData("IDAAKey = " + IDAAKey.ToString());

			if (IDInstallation != -255)
				ExceptionInfo.AddCustomData("IDInstallation = " + IDInstallation.ToString());

			// A real user ID of -255 is never printed, just like the other two IDs.
			if (IDUser != -255)
				ExceptionInfo.AddCustomData("IDUser = " + IDUser.ToString());

			return ExceptionInfo.ToString();
		}
	}
}
