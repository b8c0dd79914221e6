/*
 * Validation exception carrying an optional system ID and cylinder number, both defaulting to
 * -255. ToString wraps the exception in ExceptionData and appends one line for each field that
 * differs from -255, system first and cylinder second. A caller that uses the parameterless
 * constructor and then sets only Cylinder gets just the cylinder line.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Cylinders
{
	public class OnlineValidationCylindersIsProduced : OnlineValidationException
	{
		private Int32 _IDSystem = -255;
		private Int32 _Cylinder = -255;

		#region Constructors
		public OnlineValidationCylindersIsProduced(Exception innerException = null) : base(innerException)
		{
		}

    public OnlineValidationCylindersIsProduced(Int32 idSystem, Int32 Cylinder, Exception innerException = null) : base(innerException)
		{
			_IDSystem = idSystem;
			_Cylinder = Cylinder;
		}
		#endregion

		#region Properties
		public Int32 IDSystem 
		{
			get { return _IDSystem; }
			set { _IDSystem = value; }
		}

		public Int32 Cylinder 
		{
			get { return _Cylinder; }
			set { _Cylinder = value; }
		}
		#endregion

		#region Methods

		public override String ToString()
		{
			ExceptionData exData = new ExceptionData(this);

			if ( _IDSystem != -255 )
				exData.AddCustomData("ID System = " + _IDSystem.ToString());

			if ( _Cylinder != -255 )
				exData.AddCustomData("ID Cylinder = " + _Cylinder.ToString());

			return exData.ToString();
		}
		#endregion
	}
}
