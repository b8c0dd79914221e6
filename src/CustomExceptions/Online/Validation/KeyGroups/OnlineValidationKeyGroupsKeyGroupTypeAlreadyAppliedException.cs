/*
 * Key-group validation exception locating a key group by installation, system and key group IDs,
 * all read-only and defaulting to Int32.MinValue. The full constructor sets all three together;
 * the parameterless one leaves them unset. ToString appends one line for each ID that differs from
 * Int32.MinValue, in installation, system, key group order, so zero or negative IDs are still
 * reported.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.KeyGroups
{
	public class OnlineValidationKeyGroupsKeyGroupTypeAlreadyAppliedException : OnlineValidationException
	{
		private Int32 _IDInstallation = Int32.MinValue;
		private Int32 _IDSystem = Int32.MinValue;
		private Int32 _IDKeyGroup = Int32.MinValue;

		#region Constructors

		public OnlineValidationKeyGroupsKeyGroupTypeAlreadyAppliedException(Exception innerException = null) : base(innerException) { }

		/// <summary>
		/// Arguments are taken as installation, system, key group; swapping them changes which
		/// label each number gets in ToString.
		/// </summary>
		public OnlineValidationKeyGroupsKeyGroupTypeAlreadyAppliedException(Int32 idInstallation, Int32 idSystem, Int32 idKeyGroup, Exception innerException = null) : base(innerException)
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
