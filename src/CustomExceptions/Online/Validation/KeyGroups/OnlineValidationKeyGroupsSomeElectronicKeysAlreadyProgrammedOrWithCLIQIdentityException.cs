/*
 * Key-group validation exception identifying a key group by installation, system and key group
 * IDs, for the condition named by the type. Each ID is read-only and starts at Int32.MinValue.
 * ToString adds an "ID ..." line for each ID not equal to that marker, after the ExceptionData
 * built from the exception.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.KeyGroups
{
	public class OnlineValidationKeyGroupsSomeElectronicKeysAlreadyProgrammedOrWithCLIQIdentityException : OnlineValidationException
	{
		private Int32 _IDInstallation = Int32.MinValue;
		private Int32 _IDSystem = Int32.MinValue;
		private Int32 _IDKeyGroup = Int32.MinValue;

		#region Constructors

		public OnlineValidationKeyGroupsSomeElectronicKeysAlreadyProgrammedOrWithCLIQIdentityException(Exception innerException = null) : base(innerException) { }

		/// <summary>
		/// All three IDs are stored as given, with no range check; for example, (2, 15, 40) yields
		/// three lines, ending with "ID KeyGroup = 40".
		/// </summary>
		public OnlineValidationKeyGroupsSomeElectronicKeysAlreadyProgrammedOrWithCLIQIdentityException(Int32 idInstallation, Int32 idSystem, Int32 idKeyGroup, Exception innerException = null) : base(innerException)
		{
			_IDInstallation = idInstallation;
			_IDSystem = idSystem;
			_IDKeyGroup = idKeyGroup;
		}
		#endregion

		#region Properties
		public Int32 IDInstallation
		{
			get { return _IDInstallation; }
		}

		public Int32 IDSystem
		{
			get { return _IDSystem; }
		}

		public Int32 IDKeyGroup
		{
			get { return _IDKeyGroup; }
		}
		#endregion

		#region Methods
		public override String ToString()
		{
			ExceptionData exData = new ExceptionData(this);

			if (this.IDInstallation != Int32.MinValue)
				exData.AddCustomData("ID Installation = " + this.IDInstallation.ToString());

			if (this.IDSystem != Int32.MinValue)
				exData.AddCustomData("ID System = " + this.IDSystem.ToString());

			if (this.IDKeyGroup != Int32.MinValue)
				exData.AddCustomData("ID KeyGroup = " + this.IDKeyGroup.ToString());

			return exData.ToString();
		}
		#endregion
	}
}
