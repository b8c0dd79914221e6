/*
 * Validation exception that can carry a cylinder ID and include it in its text form. The ID
 * defaults to -255, which ToString treats as unset, so only a supplied or assigned ID is appended
 * through ExceptionData.AddCustomData.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Cylinders
{
	public class OnlineValidationCylindersIDCylinderException : OnlineValidationException
	{
		private Int32 _IDCylinder = -255;

		#region Constructors
		public OnlineValidationCylindersIDCylinderException(Exception innerException = null) : base(innerException)
		{
		}

    public OnlineValidationCylindersIDCylinderException(Int32 idCylinder, Exception innerException = null) : base(innerException)
		{
			this._IDCylinder = idCylinder;
		}
		#endregion

		#region Properties
		public Int32 IDCylinder 
		{
			get { return this._IDCylinder; }
			set { this._IDCylinder = value; }
		}
		#endregion

		#region Methods
		public override String ToString()
		{
			ExceptionData exData = new ExceptionData(this);

			// A real ID of -255 is also skipped, because it cannot be told apart from the default.
			if (this.IDCylinder != -255)
				exData.AddCustomData("ID Cylinder = " + this.IDCylinder.ToString());

			return exData.ToString();
		}
		#endregion
	}
}
