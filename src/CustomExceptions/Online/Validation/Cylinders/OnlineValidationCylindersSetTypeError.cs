/*
 * Validation exception describing a failed cylinder type change, holding a system ID, a cylinder,
 * an old type and a new type, each defaulting to -255. The constructors fill in only the types;
 * IDSystem, OldType and NewType can also be set afterwards through properties. ToString appends a
 * line for each field not equal to -255, in the order system, cylinder, old type, new type.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Cylinders
{
	public class OnlineValidationCylindersSetTypeError : OnlineValidationException
	{
		private Int32 _IDSystem = -255;
		private Int32 _Cylinder = -255;
		private Int32 _OldType = -255;
		private Int32 _NewType = -255;

		#region Constructors
		public OnlineValidationCylindersSetTypeError(Exception innerException = null) : base(innerException)
		{
		}

    /// <summary>
    /// Only NewType is recorded here; OldType stays at -255 and is left out of ToString.
    /// </summary>
    public OnlineValidationCylindersSetTypeError(Int32 NewType, Exception innerException = null) : base(innerException)
		{
			_NewType = NewType;
		}

    /// <summary>
    /// The argument order is old type first, then new type.
    /// </summary>
    public OnlineValidationCylindersSetTypeError(Int32 OldType, Int32 NewType, Exception innerException = null) : base(innerException)
		{
			this._OldType = OldType;
			this._NewType = NewType;
		}
		#endregion

		#region Properties
		public Int32 IDSystem 
		{
			get { return this._IDSystem; }
			set { this._IDSystem = value; }
		}

		public Int32 OldType 
		{
			get { return this._OldType; }
			set { this._OldType = value; }
		}
		public Int32 NewType 
		{
			get { return this._NewType; }
			set { this._NewType = value; }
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

			if ( _OldType != -255 )
				exData.AddCustomData("OldType Cylinder = " + _OldType.ToString());

			if ( _NewType != -255 )
				exData.AddCustomData("NewType Cylinder = " + _NewType.ToString());

			return exData.ToString();
		}
		#endregion
	}
}
