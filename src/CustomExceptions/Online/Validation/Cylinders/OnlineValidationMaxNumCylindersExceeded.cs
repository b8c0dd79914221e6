/*
 * Validation exception raised with a system ID and the number of cylinders it already has, each
 * defaulting to -255. ToString starts from an ExceptionData built from the exception and appends a
 * line for each of the two values that is not -255. With the parameterless constructor, neither
 * line appears.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Cylinders
{
	public class OnlineValidationMaxNumCylindersExceeded : OnlineValidationException
	{
		private Int32 _IDSystem = -255;
		private Int32 _NumExistingCylinders = -255;

		#region Constructors
		public OnlineValidationMaxNumCylindersExceeded(Exception innerException = null) : base(innerException)
		{
		}

    /// <summary>
    /// Both values must be passed together; the count is stored as given, with no range check.
    /// </summary>
    public OnlineValidationMaxNumCylindersExceeded(Int32 idSystem, Int32 numExistingCylinders, Exception innerException = null) : base(innerException)
		{
			_IDSystem = idSystem;
			_NumExistingCylinders = numExistingCylinders;
		}
		#endregion

		#region Properties
		public Int32 IDSystem 
		{
			get { return _IDSystem; }
			set { _IDSystem = value; }
		}

		public Int32 NumExistingCylinders 
		{
			get { return _NumExistingCylinders; }
			set { _NumExistingCylinders = value; }
		}
		#endregion

		#region Methods
		public override String ToString()
		{
			ExceptionData exData = new ExceptionData(this);

			if ( _IDSystem != -255 )
				exData.AddCustomData("ID System = " + _IDSystem.ToString());

			if ( _NumExistingCylinders != -255 )
				exData.AddCustomData("ID Cylinder = " + _NumExistingCylinders.ToString());

			return exData.ToString();
		}
		#endregion
	}
}
