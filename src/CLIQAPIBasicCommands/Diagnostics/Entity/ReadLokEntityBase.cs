/*
 * Shared columns for authorized list rows: index, component type, group number and unit number.
 * These are fixed at construction and labelled for display.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
	public abstract class ReadLokEntityBase
	{
		/// <summary>
		/// Protected, so rows come only from subclasses such as ReadLoakEntity.
		/// </summary>
		protected ReadLokEntityBase(int index, byte fCode, int groupNumber, int unitNumber)
		{
			Index = index;
			FCode = fCode;
			GroupNumber = groupNumber;
			UnitNumber = unitNumber;
		}

		[EntityName("Index")]
		public int Index { get; }

		[EntityName("Component type")]
		public byte FCode { get; }

		[EntityName("Group number")]
		public int GroupNumber { get; }

		[EntityName("Unit number in the group")]
		public int UnitNumber { get; }
	}
}
